/*
 * Builds the alarm list screen around a DataGrid. The XAML layout is loaded first, and the code
 * then finishes the grid. It replaces the column header template with one built in code, sets the
 * fourth column's cell template and stores two triangle geometries in the control's resources
 * under "AscendingIcon" and "DescendingIcon". It also puts icons on the four paging buttons and
 * rebuilds the grid rows each time the view model raises a change for AlarmesDaPagina. The header
 * template and the resources are linked only by those resource keys.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Styling;
using System.Linq;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasGeraisDeConfiguracao;

public partial class ApresentacaoListaDeAlarmes :
    UserControl<ModeloApresentacaoListaDeAlarmes, IdentidadeTrabalho, Void>

{
    /// <summary>
    /// Loading the XAML must come first. Every FindControl call and the Columns[3] lookup depend on
    /// the loaded tree: without it they fail with a null reference or an out-of-range index. The
    /// cast also throws unless the fourth column is a DataGridTemplateColumn. The resources can be
    /// added after the header theme because the header binds to them through a resource observable,
    /// which picks up later additions. On each AlarmesDaPagina change, a fresh list of AlarmData
    /// replaces ItemsSource, with every row given false as its third argument. Other property
    /// changes leave the grid untouched.
    /// </summary>
    public override void InitializeComponent(bool loadXaml = true)
    {
#pragma warning disable ET0030
        AvaloniaXamlLoader.Load(this);
#pragma warning restore ET0030
        var grade = this.FindControl<DataGrid>("GradeDeAlarmes")!;
        grade.ColumnHeaderTheme = new ControlTheme(typeof(DataGridColumnHeader)) { Setters = { new Setter(TemplateProperty, new FuncControlTemplate<DataGridColumnHeader>(CriarCabecalhoDeColuna)) } };
        ((DataGridTemplateColumn)grade.Columns[3]).CellTemplate = ModeloDoItemDeAlarme;
        Resources["AscendingIcon"] = CriarIconeOrdenacaoCrescente();
        Resources["DescendingIcon"] = CriarIconeOrdenacaoDecrescente();
        MostrarIcone("BotaoPrimeiraPagina", CriarIconePrimeiraPagina());
        MostrarIcone("BotaoPaginaAnterior", CriarIconePaginaAnterior());
        MostrarIcone("BotaoProximaPagina", CriarIconeProximaPagina());
        MostrarIcone("BotaoUltimaPagina", CriarIconeUltimaPagina());
        ModeloApresentacao.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(ModeloApresentacao.AlarmesDaPagina))
                grade.ItemsSource = ModeloApresentacao.AlarmesDaPagina.Select(a => new AlarmData(a.Identidade.IdentidadeAlarme, a.Momento, false)).ToList();
        };
    }

    private void MostrarIcone(string botao, Geometry icone)
    {
        // The null-forgiving lookup means a missing button name throws on the next line rather
        // than being skipped.
        var vbotao = this.FindControl<VButton>(botao)!;
        // The same geometry is used for the normal and pressed states, so pressing the button does
        // not change its icon.
        vbotao.VNormalIconOne = icone;
        vbotao.VPressedIconOne = icone;
    }

    /// <summary>
    /// Builds each header's visual tree in code: a Border that mirrors the header's size and
    /// brushes, holding a two-column Grid with the content and a sort icon. Each named part is
    /// registered in the template's name scope so it can be found by name from the templated
    /// header.
    /// </summary>
    private static Control CriarCabecalhoDeColuna(DataGridColumnHeader cabecalho, INameScope escopo)
    {
        var borda = new Border();
        // Template priority puts these values below local values, in the same way a XAML template
        // would set them.
        borda.Bind(Layoutable.HeightProperty, new TemplateBinding(Layoutable.HeightProperty), BindingPriority.Template);
        borda.Bind(Border.BackgroundProperty, new TemplateBinding(TemplatedControl.BackgroundProperty), BindingPriority.Template);
        borda.Bind(Border.BorderBrushProperty, new TemplateBinding(TemplatedControl.BorderBrushProperty), BindingPriority.Template);
        borda.Bind(Border.BorderThicknessProperty, new TemplateBinding(TemplatedControl.BorderThicknessProperty), BindingPriority.Template);

        // The star widths split the header 85/15. For example, a 200 px header gives 170 px for
        // the text area and 30 px for the icon column.
        var grade = new Grid
        {
            Name = "PART_ColumnHeaderRoot",
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(0.85, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.15, GridUnitType.Star))
            }
        };
        escopo.Register("PART_ColumnHeaderRoot", grade);
        borda.Child = grade;

        var apresentador = new ContentPresenter { Name = "PART_ContentPresenter" };
        grade.Children.Add(apresentador);
        escopo.Register("PART_ContentPresenter", apresentador);
        apresentador.SetValue(Grid.ColumnProperty, 0, BindingPriority.Template);
        // Spanning both columns centers the header text over the full width, so the icon in column
        // 1 overlaps the right-hand 15% instead of shifting the text.
        apresentador.SetValue(Grid.ColumnSpanProperty, 2, BindingPriority.Template);
        apresentador.Bind(Layoutable.HorizontalAlignmentProperty, new TemplateBinding(ContentControl.HorizontalContentAlignmentProperty), BindingPriority.Template);
        apresentador.Bind(Layoutable.VerticalAlignmentProperty, new TemplateBinding(ContentControl.VerticalContentAlignmentProperty), BindingPriority.Template);
        apresentador.Bind(ContentPresenter.ContentProperty, new TemplateBinding(ContentControl.ContentProperty), BindingPriority.Template);
        apresentador.Bind(ContentPresenter.FontSizeProperty, new TemplateBinding(TemplatedControl.FontSizeProperty), BindingPriority.Template);
        apresentador.Bind(ContentPresenter.ForegroundProperty, new TemplateBinding(TemplatedControl.ForegroundProperty), BindingPriority.Template);

        var iconeDeOrdenacao = new global::Avalonia.Controls.Shapes.Path { Name = "PART_SortIcon" };
        grade.Children.Add(iconeDeOrdenacao);
        escopo.Register("PART_SortIcon", iconeDeOrdenacao);
        iconeDeOrdenacao.SetValue(Grid.ColumnProperty, 1, BindingPriority.Template);
        iconeDeOrdenacao.SetValue(Layoutable.WidthProperty, 8d, BindingPriority.Template);
        iconeDeOrdenacao.SetValue(Layoutable.HeightProperty, 10d, BindingPriority.Template);
        // The 8 px right margin keeps the icon off the header's right edge.
        iconeDeOrdenacao.SetValue(Layoutable.MarginProperty, new global::Avalonia.Thickness(0, 0, 8, 0), BindingPriority.Template);
        iconeDeOrdenacao.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, BindingPriority.Template);
        iconeDeOrdenacao.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.Template);
        // The geometry comes from the "AscendingIcon" resource, looked up from the icon upward
        // through its ancestors. The binding updates when that resource appears or changes.
        iconeDeOrdenacao.Bind(global::Avalonia.Controls.Shapes.Path.DataProperty, iconeDeOrdenacao.GetResourceObservable("AscendingIcon"), BindingPriority.Template);
        // The icon is filled with the header's foreground, so it always matches the header text
        // color.
        iconeDeOrdenacao.Bind(global::Avalonia.Controls.Shapes.Shape.FillProperty, new TemplateBinding(TemplatedControl.ForegroundProperty), BindingPriority.Template);
        // The icon starts hidden at template priority.
        iconeDeOrdenacao.SetValue(global::Avalonia.Visual.IsVisibleProperty, false, BindingPriority.Template);
        // Uniform stretch keeps the aspect ratio. The 7×8 triangle scaled into the 8×10 box uses
        // min(8/7, 10/8) ≈ 1.14 and renders about 8×9.1.
        iconeDeOrdenacao.SetValue(global::Avalonia.Controls.Shapes.Shape.StretchProperty, Stretch.Uniform, BindingPriority.Template);

        return borda;
    }

    /// <summary>
    /// Each call parses the path markup again, so every button receives its own Geometry instance.
    /// </summary>
    private static Geometry CriarIconePrimeiraPagina() =>
        StreamGeometry.Parse("M5.41602 13.9927L15.3184 4.09033C16.0801 3.38721 16.0801 2.15674 15.3184 1.45361C14.6152 0.691895 13.3848 0.691895 12.6816 1.45361L1.43164 12.7036C0.669922 13.4067 0.669922 14.6372 1.43164 15.3403L12.6816 26.5903C13.0332 26.9419 13.502 27.1177 14.0293 27.1177C14.498 27.1177 14.9668 26.9419 15.3184 26.5903C16.0801 25.8872 16.0801 24.6567 15.3184 23.9536L5.41602 13.9927ZM16.666 13.9927L26.5684 4.09033C27.3301 3.38721 27.3301 2.15674 26.5684 1.45361C25.8652 0.691895 24.6348 0.691895 23.9316 1.45361L12.6816 12.7036C11.9199 13.4067 11.9199 14.6372 12.6816 15.3403L23.9316 26.5903C24.2832 26.9419 24.752 27.1177 25.2793 27.1177C25.748 27.1177 26.2168 26.9419 26.5684 26.5903C27.3301 25.8872 27.3301 24.6567 26.5684 23.9536L16.666 13.9927Z");

    private static Geometry CriarIconePaginaAnterior() =>
        StreamGeometry.Parse("M13.6543 27.1177C13.127 27.1177 12.6582 26.9419 12.3066 26.5903L1.05664 15.3403C0.294922 14.6372 0.294922 13.4067 1.05664 12.7036L12.3066 1.45361C13.0098 0.691895 14.2402 0.691895 14.9434 1.45361C15.7051 2.15674 15.7051 3.38721 14.9434 4.09033L5.04102 13.9927L14.9434 23.9536C15.7051 24.6567 15.7051 25.8872 14.9434 26.5903C14.5918 26.9419 14.123 27.1177 13.6543 27.1177Z");

    private static Geometry CriarIconeProximaPagina() =>
        StreamGeometry.Parse("M2.4043 27.1177C1.87695 27.1177 1.4082 26.9419 1.05664 26.5903C0.294922 25.8872 0.294922 24.6567 1.05664 23.9536L10.959 13.9927L1.05664 4.09033C0.294922 3.38721 0.294922 2.15674 1.05664 1.45361C1.75977 0.691895 2.99023 0.691895 3.69336 1.45361L14.9434 12.7036C15.7051 13.4067 15.7051 14.6372 14.9434 15.3403L3.69336 26.5903C3.3418 26.9419 2.87305 27.1177 2.4043 27.1177Z");

    private static Geometry CriarIconeUltimaPagina() =>
        StreamGeometry.Parse("M15.3184 12.7036L4.06836 1.45361C3.36523 0.691895 2.13477 0.691895 1.43164 1.45361C0.669922 2.15674 0.669922 3.38721 1.43164 4.09033L11.334 13.9927L1.43164 23.9536C0.669922 24.6567 0.669922 25.8872 1.43164 26.5903C1.7832 26.9419 2.25195 27.1177 2.7793 27.1177C3.24805 27.1177 3.7168 26.9419 4.06836 26.5903L15.3184 15.3403C16.0801 14.6372 16.0801 13.4067 15.3184 12.7036ZM26.5684 12.7036L15.3184 1.45361C14.6152 0.691895 13.3848 0.691895 12.6816 1.45361C11.9199 2.15674 11.9199 3.38721 12.6816 4.09033L22.584 13.9927L12.6816 23.9536C11.9199 24.6567 11.9199 25.8872 12.6816 26.5903C13.0332 26.9419 13.502 27.1177 14.0293 27.1177C14.498 27.1177 14.9668 26.9419 15.3184 26.5903L26.5684 15.3403C27.3301 14.6372 27.3301 13.4067 26.5684 12.7036Z");

    /// <summary>
    /// Triangle with its base along y=8 and its apex at (3.5, 0), so it points up.
    /// </summary>
    private static Geometry CriarIconeOrdenacaoCrescente() =>
        StreamGeometry.Parse("M0,8 L7,8 L3.5,0 Z");

    /// <summary>
    /// Mirror of the ascending shape: base along y=0 and apex at (3.5, 8), pointing down.
    /// </summary>
    private static Geometry CriarIconeOrdenacaoDecrescente() =>
        StreamGeometry.Parse("M0,0 L7,0 L3.5,8 Z");

    private static Control CriarTextoDoItem()
    {
        // A Binding with no path binds Text to the DataContext object itself, so the item's string
        // form is shown and wrapped.
        return new TextBlock
        {
            FontSize = 22,
            Foreground = new SolidColorBrush(Colors.White),
            [!TextBlock.TextProperty] = new Binding(),
            TextWrapping = TextWrapping.Wrap
        };
    }

    private static Control CriarBordaLegendaComMargem()
    {
        // Fixed 75 px bordered box whose text comes from the DataContext's DescricaoUsuario. The 5
        // px left margin and wrapping set it apart from CriarBordaLegenda.
        var borda = new Border
        {
            Height = 75,
            BorderBrush = new SolidColorBrush(Colors.White),
            BorderThickness = new Thickness(1, 1, 1, 1),
            Child = new TextBlock
            {
                Margin = new Thickness(5, 0, 0, 0),
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                FontSize = 24,
                Foreground = new SolidColorBrush(Colors.White),
                [!TextBlock.TextProperty] = new Binding("DescricaoUsuario"),
                TextWrapping = TextWrapping.Wrap
            }
        };

        return borda;
    }

    private static Control CriarBordaLegenda()
    {
        // Same box as CriarBordaLegendaComMargem, but with no margin or wrapping, so long
        // descriptions stay on one line.
        var borda = new Border
        {
            Height = 75,
            BorderBrush = new SolidColorBrush(Colors.White),
            BorderThickness = new Thickness(1, 1, 1, 1),
            Child = new TextBlock
            {
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                FontSize = 24,
                Foreground = new SolidColorBrush(Colors.White),
                [!TextBlock.TextProperty] = new Binding("DescricaoUsuario"),
            }
        };

        return borda;
    }

    private static Control CriarBordaLegendaSecundaria()
    {
        // Builds a tree identical to the one from CriarBordaLegenda.
        var borda = new Border
        {
            Height = 75,
            BorderBrush = new SolidColorBrush(Colors.White),
            BorderThickness = new Thickness(1, 1, 1, 1),
            Child = new TextBlock
            {
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                FontSize = 24,
                Foreground = new SolidColorBrush(Colors.White),
                [!TextBlock.TextProperty] = new Binding("DescricaoUsuario"),
            }
        };

        return borda;
    }
}
