/*
 * Code-behind for a screen that edits tank capacity and alarm-level litres. Both numeric boxes
 * feed one handler, which recomputes whether Save is enabled by comparing the typed values with
 * the model's current values. Clicking Save hands the popup's open command to the model.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericTextBoxes;
using Avalonia;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericNullTextBoxes;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasGeraisDeConfiguracao;

public partial class ApresentacaoConfiguracaoCapacidadeTanque : UserControl<ModeloApresentacaoConfiguracaoCapacidadeTanque, IdentidadeTipoControlador[], Void>
{
    public ApresentacaoConfiguracaoCapacidadeTanque()
    {
        InitializeComponent();

        // PropertyChanged fires for every property, so the handler filters down to numeric-value
        // changes.
        TextBox1.PropertyChanged += OnTextBoxTextChanged;
        TextBox2.PropertyChanged += OnTextBoxTextChanged;
    }

    private void SaveButton_Click(object? sender, RoutedEventArgs e)
    {
        // Only exposes the dialog command on the model; the popup decides when it opens.
        ModeloApresentacao.ShowPopupSalvar = SalvarPopUp.OpenDialogCommand;
    }

    private void OnTextBoxTextChanged(object? sender, AvaloniaPropertyChangedEventArgs e)
    {
        if (e.Property == FloatNumericNullTextBox.ValorNumericoProperty
            || e.Property == FloatNumericTextBox.ValorNumericoProperty)
        {
            // While both current model values are zero, Save stays disabled whatever is typed.
            if (ModeloApresentacao.CapacidadeDoTanqueAtual == 0 && ModeloApresentacao.LitrosNivelAlarmeAtual == 0)
            {
                SaveButton.IsEnabled = false;
            }
            else if ((TextBox1.ValorNumerico == ModeloApresentacao.CapacidadeDoTanqueAtual &&
                      TextBox2.ValorNumerico == ModeloApresentacao.LitrosNivelAlarmeAtual))
            {
                // Nothing changed from the current values, so there is nothing to save.
                SaveButton.IsEnabled = false;
            }
            else
            {
                // Capacity must exceed the alarm level: 2000 and 200 enables Save, while 200 and
                // 200, or an empty box, disables it.
                SaveButton.IsEnabled = TextBox1.ValorNumerico is not null 
                                       && TextBox1.ValorNumerico > 0 
                                       && TextBox2.ValorNumerico is not null 
                                       && TextBox2.ValorNumerico > 0 
                                       && TextBox1.ValorNumerico > TextBox2.ValorNumerico;
            }
        }
    }
}
