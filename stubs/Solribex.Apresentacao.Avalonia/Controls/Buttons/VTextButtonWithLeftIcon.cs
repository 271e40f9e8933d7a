// Stand-in for the maker's VTextButtonWithLeftIcon control: a rounded text Button with a back arrow drawn left of its text, and a pressed look.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons;

public class VTextButtonWithLeftIcon : Button
{
    public static readonly StyledProperty<Thickness> VBorderThicknessProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, Thickness>(nameof(VBorderThickness));
    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }

    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, CornerRadius>(nameof(VCornerRadius));
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }

    public static readonly StyledProperty<double> VFontSizeProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, double>(nameof(VFontSize), 24);
    public double VFontSize { get => GetValue(VFontSizeProperty); set => SetValue(VFontSizeProperty, value); }

    public static readonly StyledProperty<FontWeight> VFontWeightProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, FontWeight>(nameof(VFontWeight), FontWeight.Normal);
    public FontWeight VFontWeight { get => GetValue(VFontWeightProperty); set => SetValue(VFontWeightProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalBackgroundProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, IBrush?>(nameof(VNormalBackground));
    public IBrush? VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalBorderBrushProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, IBrush?>(nameof(VNormalBorderBrush));
    public IBrush? VNormalBorderBrush { get => GetValue(VNormalBorderBrushProperty); set => SetValue(VNormalBorderBrushProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalForegroundProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, IBrush?>(nameof(VNormalForeground), Brushes.White);
    public IBrush? VNormalForeground { get => GetValue(VNormalForegroundProperty); set => SetValue(VNormalForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedBackgroundProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, IBrush?>(nameof(VPressedBackground));
    public IBrush? VPressedBackground { get => GetValue(VPressedBackgroundProperty); set => SetValue(VPressedBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedForegroundProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, IBrush?>(nameof(VPressedForeground));
    public IBrush? VPressedForeground { get => GetValue(VPressedForegroundProperty); set => SetValue(VPressedForegroundProperty, value); }

    public static readonly StyledProperty<string?> VTextProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, string?>(nameof(VText));
    public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }

    public static readonly StyledProperty<HorizontalAlignment> VTextHorizontalAlignmentProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, HorizontalAlignment>(nameof(VTextHorizontalAlignment), HorizontalAlignment.Center);
    public HorizontalAlignment VTextHorizontalAlignment { get => GetValue(VTextHorizontalAlignmentProperty); set => SetValue(VTextHorizontalAlignmentProperty, value); }

    public static readonly StyledProperty<VerticalAlignment> VTextVerticalAlignmentProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, VerticalAlignment>(nameof(VTextVerticalAlignment), VerticalAlignment.Center);
    public VerticalAlignment VTextVerticalAlignment { get => GetValue(VTextVerticalAlignmentProperty); set => SetValue(VTextVerticalAlignmentProperty, value); }

    private static readonly Geometry Arrow = Geometry.Parse("M 8,0 L 0,7 L 8,14");

    private Border? root;
    private StackPanel? line;
    private Path? arrow;
    private TextBlock? text;

    public VTextButtonWithLeftIcon()
    {
        Template = new FuncControlTemplate<VTextButtonWithLeftIcon>((_, _) => Build());
    }

    private Control Build()
    {
        arrow = new Path { Data = Arrow, StrokeThickness = 2, VerticalAlignment = VerticalAlignment.Center };
        text = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
        line = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 12 };
        line.Children.Add(arrow);
        line.Children.Add(text);
        root = new Border { Child = line };
        Refresh();
        return root;
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property.OwnerType == typeof(VTextButtonWithLeftIcon) || change.Property == IsPressedProperty || change.Property == IsEffectivelyEnabledProperty)
            Refresh();
    }

    private void Refresh()
    {
        if (root == null || line == null || arrow == null || text == null) return;
        var pressed = IsPressed;
        var foreground = pressed ? VPressedForeground ?? VNormalForeground : VNormalForeground;

        root.Background = (pressed ? VPressedBackground : null) ?? VNormalBackground;
        root.BorderBrush = VNormalBorderBrush;
        root.BorderThickness = VBorderThickness;
        root.CornerRadius = VCornerRadius;
        root.Opacity = IsEffectivelyEnabled ? 1 : 0.5;

        line.HorizontalAlignment = VTextHorizontalAlignment;
        line.VerticalAlignment = VTextVerticalAlignment;
        arrow.Stroke = foreground;
        text.Text = VText;
        text.FontSize = VFontSize;
        text.FontWeight = VFontWeight;
        text.Foreground = foreground;
    }
}
