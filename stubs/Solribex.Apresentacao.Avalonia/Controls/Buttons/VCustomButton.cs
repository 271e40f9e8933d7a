// Stand-in for the maker's VCustomButton control: a menu tile Button with an icon and a text, with normal, pointer-over and pressed looks.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons;

public class VCustomButton : Button
{
    public static readonly StyledProperty<Thickness> VBorderThicknessProperty = AvaloniaProperty.Register<VCustomButton, Thickness>(nameof(VBorderThickness));
    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }

    public static readonly StyledProperty<double> VFontSizeProperty = AvaloniaProperty.Register<VCustomButton, double>(nameof(VFontSize), 30);
    public double VFontSize { get => GetValue(VFontSizeProperty); set => SetValue(VFontSizeProperty, value); }

    public static readonly StyledProperty<FontWeight> VFontWeightProperty = AvaloniaProperty.Register<VCustomButton, FontWeight>(nameof(VFontWeight), FontWeight.Normal);
    public FontWeight VFontWeight { get => GetValue(VFontWeightProperty); set => SetValue(VFontWeightProperty, value); }

    public static readonly StyledProperty<double> VIconHeightProperty = AvaloniaProperty.Register<VCustomButton, double>(nameof(VIconHeight), 90);
    public double VIconHeight { get => GetValue(VIconHeightProperty); set => SetValue(VIconHeightProperty, value); }

    public static readonly StyledProperty<double> VIconWidthProperty = AvaloniaProperty.Register<VCustomButton, double>(nameof(VIconWidth), 90);
    public double VIconWidth { get => GetValue(VIconWidthProperty); set => SetValue(VIconWidthProperty, value); }

    public static readonly StyledProperty<IBrush?> VIconNormalForegroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VIconNormalForeground), Brushes.White);
    public IBrush? VIconNormalForeground { get => GetValue(VIconNormalForegroundProperty); set => SetValue(VIconNormalForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VIconPressedForegroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VIconPressedForeground));
    public IBrush? VIconPressedForeground { get => GetValue(VIconPressedForegroundProperty); set => SetValue(VIconPressedForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalBackgroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VNormalBackground));
    public IBrush? VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalBorderBrushProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VNormalBorderBrush));
    public IBrush? VNormalBorderBrush { get => GetValue(VNormalBorderBrushProperty); set => SetValue(VNormalBorderBrushProperty, value); }

    public static readonly StyledProperty<Geometry?> VNormalIconProperty = AvaloniaProperty.Register<VCustomButton, Geometry?>(nameof(VNormalIcon));
    public Geometry? VNormalIcon { get => GetValue(VNormalIconProperty); set => SetValue(VNormalIconProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalTextForegroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VNormalTextForeground), Brushes.White);
    public IBrush? VNormalTextForeground { get => GetValue(VNormalTextForegroundProperty); set => SetValue(VNormalTextForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPointeroverBackgroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPointeroverBackground));
    public IBrush? VPointeroverBackground { get => GetValue(VPointeroverBackgroundProperty); set => SetValue(VPointeroverBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPointeroverIconForegroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPointeroverIconForeground));
    public IBrush? VPointeroverIconForeground { get => GetValue(VPointeroverIconForegroundProperty); set => SetValue(VPointeroverIconForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPointoverTextForegroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPointoverTextForeground));
    public IBrush? VPointoverTextForeground { get => GetValue(VPointoverTextForegroundProperty); set => SetValue(VPointoverTextForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedBackgroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPressedBackground));
    public IBrush? VPressedBackground { get => GetValue(VPressedBackgroundProperty); set => SetValue(VPressedBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedBorderBrushProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPressedBorderBrush));
    public IBrush? VPressedBorderBrush { get => GetValue(VPressedBorderBrushProperty); set => SetValue(VPressedBorderBrushProperty, value); }

    public static readonly StyledProperty<Geometry?> VPressedIconProperty = AvaloniaProperty.Register<VCustomButton, Geometry?>(nameof(VPressedIcon));
    public Geometry? VPressedIcon { get => GetValue(VPressedIconProperty); set => SetValue(VPressedIconProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedTextForegroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPressedTextForeground));
    public IBrush? VPressedTextForeground { get => GetValue(VPressedTextForegroundProperty); set => SetValue(VPressedTextForegroundProperty, value); }

    public static readonly StyledProperty<string?> VTextProperty = AvaloniaProperty.Register<VCustomButton, string?>(nameof(VText));
    public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }

    public static readonly StyledProperty<Thickness> VTextMarginProperty = AvaloniaProperty.Register<VCustomButton, Thickness>(nameof(VTextMargin));
    public Thickness VTextMargin { get => GetValue(VTextMarginProperty); set => SetValue(VTextMarginProperty, value); }

    public static readonly StyledProperty<VerticalAlignment> VTextVerticalAlignmentProperty = AvaloniaProperty.Register<VCustomButton, VerticalAlignment>(nameof(VTextVerticalAlignment), VerticalAlignment.Bottom);
    public VerticalAlignment VTextVerticalAlignment { get => GetValue(VTextVerticalAlignmentProperty); set => SetValue(VTextVerticalAlignmentProperty, value); }

    private Border? root;
    private Path? icon;
    private TextBlock? text;

    public VCustomButton()
    {
        Template = new FuncControlTemplate<VCustomButton>((_, _) => Build());
    }

    private Control Build()
    {
        icon = new Path { Stretch = Stretch.Uniform, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
        text = new TextBlock { TextWrapping = TextWrapping.Wrap, TextAlignment = TextAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center };
        var grid = new Grid();
        grid.Children.Add(icon);
        grid.Children.Add(text);
        root = new Border { Child = grid };
        Refresh();
        return root;
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property.OwnerType == typeof(VCustomButton) || change.Property == IsPressedProperty || change.Property == IsPointerOverProperty
            || change.Property == IsEffectivelyEnabledProperty || change.Property == BackgroundProperty || change.Property == BorderBrushProperty
            || change.Property == BorderThicknessProperty || change.Property == CornerRadiusProperty)
            Refresh();
    }

    private void Refresh()
    {
        if (root == null || icon == null || text == null) return;
        var pressed = IsPressed;
        var over = !pressed && IsPointerOver;
        var normalBackground = VNormalBackground ?? Background;
        var normalBorder = VNormalBorderBrush ?? BorderBrush;

        root.Background = pressed ? VPressedBackground ?? normalBackground : over ? VPointeroverBackground ?? normalBackground : normalBackground;
        root.BorderBrush = pressed ? VPressedBorderBrush ?? normalBorder : normalBorder;
        root.BorderThickness = IsSet(VBorderThicknessProperty) ? VBorderThickness : BorderThickness;
        root.CornerRadius = CornerRadius;
        root.Opacity = IsEffectivelyEnabled ? 1 : 0.5;

        icon.Data = (pressed ? VPressedIcon : null) ?? VNormalIcon;
        icon.IsVisible = icon.Data != null;
        icon.Fill = pressed ? VIconPressedForeground ?? VIconNormalForeground : over ? VPointeroverIconForeground ?? VIconNormalForeground : VIconNormalForeground;
        icon.Width = VIconWidth;
        icon.Height = VIconHeight;

        text.Text = VText;
        text.FontSize = VFontSize;
        text.FontWeight = VFontWeight;
        text.Foreground = pressed ? VPressedTextForeground ?? VNormalTextForeground : over ? VPointoverTextForeground ?? VNormalTextForeground : VNormalTextForeground;
        text.VerticalAlignment = VTextVerticalAlignment;
        text.Margin = VTextMargin;
    }
}
