// Stand-in for the maker's VHeader control: the top status bar, an icon button area (the logo) beside a first and a second text.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia.Buttons;

namespace Solribex.Apresentacao.Avalonia.Headers;

public class VHeader : TemplatedControl
{
    public static readonly StyledProperty<VerticalAlignment> VButtonIconOneVerticalAlignmentProperty = AvaloniaProperty.Register<VHeader, VerticalAlignment>(nameof(VButtonIconOneVerticalAlignment), VerticalAlignment.Center);
    public VerticalAlignment VButtonIconOneVerticalAlignment { get => GetValue(VButtonIconOneVerticalAlignmentProperty); set => SetValue(VButtonIconOneVerticalAlignmentProperty, value); }

    public static readonly StyledProperty<Geometry?> VButtonIconTwoProperty = AvaloniaProperty.Register<VHeader, Geometry?>(nameof(VButtonIconTwo));
    public Geometry? VButtonIconTwo { get => GetValue(VButtonIconTwoProperty); set => SetValue(VButtonIconTwoProperty, value); }

    public static readonly StyledProperty<IBrush?> VButtonIconTwoForegroundProperty = AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VButtonIconTwoForeground), Brushes.White);
    public IBrush? VButtonIconTwoForeground { get => GetValue(VButtonIconTwoForegroundProperty); set => SetValue(VButtonIconTwoForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VButtonNormalBackgroundProperty = AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VButtonNormalBackground));
    public IBrush? VButtonNormalBackground { get => GetValue(VButtonNormalBackgroundProperty); set => SetValue(VButtonNormalBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VButtonPressedBackgroundProperty = AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VButtonPressedBackground));
    public IBrush? VButtonPressedBackground { get => GetValue(VButtonPressedBackgroundProperty); set => SetValue(VButtonPressedBackgroundProperty, value); }

    public static readonly StyledProperty<double> VButtonSolribexHeightProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VButtonSolribexHeight), 50);
    public double VButtonSolribexHeight { get => GetValue(VButtonSolribexHeightProperty); set => SetValue(VButtonSolribexHeightProperty, value); }

    public static readonly StyledProperty<string?> VFirstTextProperty = AvaloniaProperty.Register<VHeader, string?>(nameof(VFirstText));
    public string? VFirstText { get => GetValue(VFirstTextProperty); set => SetValue(VFirstTextProperty, value); }

    public static readonly StyledProperty<IBrush?> VFirstTextForegroundProperty = AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VFirstTextForeground));
    public IBrush? VFirstTextForeground { get => GetValue(VFirstTextForegroundProperty); set => SetValue(VFirstTextForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VHeaderBackgroundProperty = AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VHeaderBackground), Brushes.Black);
    public IBrush? VHeaderBackground { get => GetValue(VHeaderBackgroundProperty); set => SetValue(VHeaderBackgroundProperty, value); }

    public static readonly StyledProperty<double> VHeaderHeightProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VHeaderHeight), 64);
    public double VHeaderHeight { get => GetValue(VHeaderHeightProperty); set => SetValue(VHeaderHeightProperty, value); }

    public static readonly StyledProperty<double> VIconsPartWidthProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VIconsPartWidth), double.NaN);
    public double VIconsPartWidth { get => GetValue(VIconsPartWidthProperty); set => SetValue(VIconsPartWidthProperty, value); }

    public static readonly StyledProperty<bool> VIsFirstTextVisibleProperty = AvaloniaProperty.Register<VHeader, bool>(nameof(VIsFirstTextVisible), true);
    public bool VIsFirstTextVisible { get => GetValue(VIsFirstTextVisibleProperty); set => SetValue(VIsFirstTextVisibleProperty, value); }

    public static readonly StyledProperty<bool> VIsSecondTextVisibleProperty = AvaloniaProperty.Register<VHeader, bool>(nameof(VIsSecondTextVisible), true);
    public bool VIsSecondTextVisible { get => GetValue(VIsSecondTextVisibleProperty); set => SetValue(VIsSecondTextVisibleProperty, value); }

    public static readonly StyledProperty<string?> VSecondTextProperty = AvaloniaProperty.Register<VHeader, string?>(nameof(VSecondText));
    public string? VSecondText { get => GetValue(VSecondTextProperty); set => SetValue(VSecondTextProperty, value); }

    public static readonly StyledProperty<double> VTextsFontSizeProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VTextsFontSize), 24);
    public double VTextsFontSize { get => GetValue(VTextsFontSizeProperty); set => SetValue(VTextsFontSizeProperty, value); }

    public static readonly StyledProperty<FontWeight> VTextsFontWeightProperty = AvaloniaProperty.Register<VHeader, FontWeight>(nameof(VTextsFontWeight), FontWeight.Normal);
    public FontWeight VTextsFontWeight { get => GetValue(VTextsFontWeightProperty); set => SetValue(VTextsFontWeightProperty, value); }

    public static readonly StyledProperty<IBrush?> VTextsForegroundProperty = AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VTextsForeground), Brushes.White);
    public IBrush? VTextsForeground { get => GetValue(VTextsForegroundProperty); set => SetValue(VTextsForegroundProperty, value); }

    public static readonly StyledProperty<double> VTextsWidthProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VTextsWidth), double.NaN);
    public double VTextsWidth { get => GetValue(VTextsWidthProperty); set => SetValue(VTextsWidthProperty, value); }

    private Border? root;
    private Border? iconsPart;
    private VButton? logo;
    private Grid? texts;
    private TextBlock? firstText;
    private TextBlock? secondText;

    public VHeader()
    {
        Template = new FuncControlTemplate<VHeader>((_, _) => Build());
    }

    private Control Build()
    {
        logo = new VButton { HorizontalAlignment = HorizontalAlignment.Center, VIconOneWidth = double.NaN };
        iconsPart = new Border { Child = logo };
        DockPanel.SetDock(iconsPart, Dock.Left);
        firstText = new TextBlock { VerticalAlignment = VerticalAlignment.Center, TextTrimming = TextTrimming.CharacterEllipsis };
        secondText = new TextBlock { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(16, 0, 24, 0) };
        Grid.SetColumn(secondText, 1);
        texts = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto"), HorizontalAlignment = HorizontalAlignment.Left };
        texts.Children.Add(firstText);
        texts.Children.Add(secondText);
        var dock = new DockPanel();
        dock.Children.Add(iconsPart);
        dock.Children.Add(texts);
        root = new Border { Child = dock };
        Refresh();
        return root;
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property.OwnerType == typeof(VHeader)) Refresh();
    }

    private void Refresh()
    {
        if (root == null || iconsPart == null || logo == null || texts == null || firstText == null || secondText == null) return;

        root.Background = VHeaderBackground;
        root.Height = VHeaderHeight;

        iconsPart.Width = VIconsPartWidth;
        logo.VerticalAlignment = VButtonIconOneVerticalAlignment;
        logo.Height = VButtonSolribexHeight;
        logo.VIconOneHeight = VButtonSolribexHeight;
        logo.VNormalIconOne = VButtonIconTwo;
        logo.VIconNormalForeground = VButtonIconTwoForeground;
        logo.VNormalBackground = VButtonNormalBackground;
        logo.VPressedBackground = VButtonPressedBackground;

        texts.Width = VTextsWidth;
        firstText.Text = VFirstText;
        firstText.IsVisible = VIsFirstTextVisible;
        firstText.Foreground = VFirstTextForeground ?? VTextsForeground;
        secondText.Text = VSecondText;
        secondText.IsVisible = VIsSecondTextVisible;
        secondText.Foreground = VTextsForeground;
        foreach (var t in new[] { firstText, secondText })
        {
            t.FontSize = VTextsFontSize;
            t.FontWeight = VTextsFontWeight;
        }
    }
}
