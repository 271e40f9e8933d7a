/*
 * Builds, in code, the visual for each alarm row in this list control. Every row is a white-framed
 * border with a fixed height of 75. Inside it is a rounded badge whose text, text colour and
 * background all come from the item's Prioridade value through bindings and converters. One static
 * template is shared by every instance and creates new controls for each item.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.MensagensCapacidade.TrabalhoCapacidade;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasGeraisDeConfiguracao;

public partial class ApresentacaoListaDeAlarmes
    : UserControl<ModeloApresentacaoListaDeAlarmes,
                  IdentidadeTrabalho,
                  Void>
{
    /// <summary>
    /// The item argument is ignored; the bindings take their data from the DataContext the host
    /// list gives each generated row.
    /// </summary>
    private static readonly IDataTemplate ModeloDoItemDeAlarme =
        new FuncDataTemplate<object>((_, escopo) => CriarItemDeAlarme(escopo));

    public ApresentacaoListaDeAlarmes()
    {
        InitializeComponent();
    }

    private static Control CriarItemDeAlarme(INameScope escopo)
    {
        var textoPrioridade = new TextBlock
        {
            Name = "TextoPrioridade",
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            FontSize = 24
        };
        // With a null scope the registration is skipped, but the bindings still work.
        escopo?.Register("TextoPrioridade", textoPrioridade);
        textoPrioridade.Bind(TextBlock.ForegroundProperty, new Binding("Prioridade")
        {
            Converter = ConvertersPulverizacao.PrioridadeToForegroundConverter
        });
        // There is no converter here, so the badge shows Prioridade as text.
        textoPrioridade.Bind(TextBlock.TextProperty, new Binding("Prioridade"));

        var fundoPrioridade = new Border
        {
            Padding = new Thickness(3),
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            CornerRadius = new CornerRadius(4),
            Child = textoPrioridade
        };
        // Colour and text both come from Prioridade, so the badge's background and foreground
        // change together when it changes.
        fundoPrioridade.Bind(Border.BackgroundProperty, new Binding("Prioridade")
        {
            Converter = ConvertersPulverizacao.PrioridadeToBackgroundConverter
        });

        // The row stretches horizontally, but its height stays fixed at 75.
        return new Border
        {
            Height = 75,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Stretch,
            BorderBrush = Brushes.White,
            BorderThickness = new Thickness(1),
            Child = fundoPrioridade
        };
    }
}
