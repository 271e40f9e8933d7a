// Stand-in for the maker's VButton control: a Button drawn as one border holding an icon, an image and a text, switching to the pressed look while pressed.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons;

public class VButton : Button
{
    public static readonly StyledProperty<Thickness> VBorderThicknessProperty = AvaloniaProperty.Register<VButton, Thickness>(nameof(VBorderThickness));
    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }

    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty = AvaloniaProperty.Register<VButton, CornerRadius>(nameof(VCornerRadius));
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }

    public static readonly StyledProperty<double> VFontSizeProperty = AvaloniaProperty.Register<VButton, double>(nameof(VFontSize), 24);
    public double VFontSize { get => GetValue(VFontSizeProperty); set => SetValue(VFontSizeProperty, value); }

    public static readonly StyledProperty<FontWeight> VFontWeightProperty = AvaloniaProperty.Register<VButton, FontWeight>(nameof(VFontWeight), FontWeight.Normal);
    public FontWeight VFontWeight { get => GetValue(VFontWeightProperty); set => SetValue(VFontWeightProperty, value); }

    public static readonly StyledProperty<IBrush?> VIconNormalForegroundProperty = AvaloniaProperty.Register<VButton, IBrush?>(nameof(VIconNormalForeground));
    public IBrush? VIconNormalForeground { get => GetValue(VIconNormalForegroundProperty); set => SetValue(VIconNormalForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VIconPressedForegroundProperty = AvaloniaProperty.Register<VButton, IBrush?>(nameof(VIconPressedForeground));
    public IBrush? VIconPressedForeground { get => GetValue(VIconPressedForegroundProperty); set => SetValue(VIconPressedForegroundProperty, value); }

    public static readonly StyledProperty<double> VIconOneHeightProperty = AvaloniaProperty.Register<VButton, double>(nameof(VIconOneHeight), 24);
    public double VIconOneHeight { get => GetValue(VIconOneHeightProperty); set => SetValue(VIconOneHeightProperty, value); }

    public static readonly StyledProperty<double> VIconOneWidthProperty = AvaloniaProperty.Register<VButton, double>(nameof(VIconOneWidth), 24);
    public double VIconOneWidth { get => GetValue(VIconOneWidthProperty); set => SetValue(VIconOneWidthProperty, value); }

    public static readonly StyledProperty<Thickness> VIconOneMarginProperty = AvaloniaProperty.Register<VButton, Thickness>(nameof(VIconOneMargin));
    public Thickness VIconOneMargin { get => GetValue(VIconOneMarginProperty); set => SetValue(VIconOneMarginProperty, value); }

    public static readonly StyledProperty<double> VImageOneHeightProperty = AvaloniaProperty.Register<VButton, double>(nameof(VImageOneHeight), double.NaN);
    public double VImageOneHeight { get => GetValue(VImageOneHeightProperty); set => SetValue(VImageOneHeightProperty, value); }

    public static readonly StyledProperty<double> VImageOneWidthProperty = AvaloniaProperty.Register<VButton, double>(nameof(VImageOneWidth), double.NaN);
    public double VImageOneWidth { get => GetValue(VImageOneWidthProperty); set => SetValue(VImageOneWidthProperty, value); }

    public static readonly StyledProperty<HorizontalAlignment> VImageOneHorizontalAlignmentProperty = AvaloniaProperty.Register<VButton, HorizontalAlignment>(nameof(VImageOneHorizontalAlignment), HorizontalAlignment.Center);
    public HorizontalAlignment VImageOneHorizontalAlignment { get => GetValue(VImageOneHorizontalAlignmentProperty); set => SetValue(VImageOneHorizontalAlignmentProperty, value); }

    public static readonly StyledProperty<VerticalAlignment> VImageOneVerticalAlignmentProperty = AvaloniaProperty.Register<VButton, VerticalAlignment>(nameof(VImageOneVerticalAlignment), VerticalAlignment.Center);
    public VerticalAlignment VImageOneVerticalAlignment { get => GetValue(VImageOneVerticalAlignmentProperty); set => SetValue(VImageOneVerticalAlignmentProperty, value); }

    public static readonly StyledProperty<Thickness> VImageOneMarginProperty = AvaloniaProperty.Register<VButton, Thickness>(nameof(VImageOneMargin));
    public Thickness VImageOneMargin { get => GetValue(VImageOneMarginProperty); set => SetValue(VImageOneMarginProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalBackgroundProperty = AvaloniaProperty.Register<VButton, IBrush?>(nameof(VNormalBackground));
    public IBrush? VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalBorderBrushProperty = AvaloniaProperty.Register<VButton, IBrush?>(nameof(VNormalBorderBrush));
    public IBrush? VNormalBorderBrush { get => GetValue(VNormalBorderBrushProperty); set => SetValue(VNormalBorderBrushProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalForegroundProperty = AvaloniaProperty.Register<VButton, IBrush?>(nameof(VNormalForeground), Brushes.White);
    public IBrush? VNormalForeground { get => GetValue(VNormalForegroundProperty); set => SetValue(VNormalForegroundProperty, value); }

    public static readonly StyledProperty<Geometry?> VNormalIconOneProperty = AvaloniaProperty.Register<VButton, Geometry?>(nameof(VNormalIconOne));
    public Geometry? VNormalIconOne { get => GetValue(VNormalIconOneProperty); set => SetValue(VNormalIconOneProperty, value); }

    public static readonly StyledProperty<IImage?> VNormalImageOneProperty = AvaloniaProperty.Register<VButton, IImage?>(nameof(VNormalImageOne));
    public IImage? VNormalImageOne { get => GetValue(VNormalImageOneProperty); set => SetValue(VNormalImageOneProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedBackgroundProperty = AvaloniaProperty.Register<VButton, IBrush?>(nameof(VPressedBackground));
    public IBrush? VPressedBackground { get => GetValue(VPressedBackgroundProperty); set => SetValue(VPressedBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedForegroundProperty = AvaloniaProperty.Register<VButton, IBrush?>(nameof(VPressedForeground));
    public IBrush? VPressedForeground { get => GetValue(VPressedForegroundProperty); set => SetValue(VPressedForegroundProperty, value); }

    public static readonly StyledProperty<Geometry?> VPressedIconOneProperty = AvaloniaProperty.Register<VButton, Geometry?>(nameof(VPressedIconOne));
    public Geometry? VPressedIconOne { get => GetValue(VPressedIconOneProperty); set => SetValue(VPressedIconOneProperty, value); }

    public static readonly StyledProperty<IImage?> VPressedImageOneProperty = AvaloniaProperty.Register<VButton, IImage?>(nameof(VPressedImageOne));
    public IImage? VPressedImageOne { get => GetValue(VPressedImageOneProperty); set => SetValue(VPressedImageOneProperty, value); }

    public static readonly StyledProperty<string?> VTextProperty = AvaloniaProperty.Register<VButton, string?>(nameof(VText));
    public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }

    public static readonly StyledProperty<HorizontalAlignment> VTextHorizontalAlignmentProperty = AvaloniaProperty.Register<VButton, HorizontalAlignment>(nameof(VTextHorizontalAlignment), HorizontalAlignment.Center);
    public HorizontalAlignment VTextHorizontalAlignment { get => GetValue(VTextHorizontalAlignmentProperty); set => SetValue(VTextHorizontalAlignmentProperty, value); }

    public static readonly StyledProperty<VerticalAlignment> VTextVerticalAlignmentProperty = AvaloniaProperty.Register<VButton, VerticalAlignment>(nameof(VTextVerticalAlignment), VerticalAlignment.Center);
    public VerticalAlignment VTextVerticalAlignment { get => GetValue(VTextVerticalAlignmentProperty); set => SetValue(VTextVerticalAlignmentProperty, value); }

    public static readonly StyledProperty<Thickness> VTextMarginProperty = AvaloniaProperty.Register<VButton, Thickness>(nameof(VTextMargin));
    public Thickness VTextMargin { get => GetValue(VTextMarginProperty); set => SetValue(VTextMarginProperty, value); }

    private Border? root;
    private Path? icon;
    private Image? image;
    private TextBlock? text;

    public VButton()
    {
        Template = new FuncControlTemplate<VButton>((_, _) => Build());
    }

    private Control Build()
    {
        icon = new Path { Stretch = Stretch.Uniform, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
        image = new Image { Stretch = Stretch.Uniform };
        text = new TextBlock { TextWrapping = TextWrapping.Wrap, TextAlignment = TextAlignment.Center };
        var grid = new Grid();
        grid.Children.Add(icon);
        grid.Children.Add(image);
        grid.Children.Add(text);
        root = new Border { Child = grid, ClipToBounds = true };
        Refresh();
        return root;
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property.OwnerType == typeof(VButton) || change.Property == IsPressedProperty || change.Property == IsEffectivelyEnabledProperty)
            Refresh();
    }

    private void Refresh()
    {
        if (root == null || icon == null || image == null || text == null) return;
        var pressed = IsPressed;
        var iconNormal = VIconNormalForeground ?? VNormalForeground;

        root.Background = (pressed ? VPressedBackground : null) ?? VNormalBackground;
        root.BorderBrush = VNormalBorderBrush;
        root.BorderThickness = VBorderThickness;
        root.CornerRadius = VCornerRadius;
        root.Opacity = IsEffectivelyEnabled ? 1 : 0.5;

        icon.Data = (pressed ? VPressedIconOne : null) ?? VNormalIconOne;
        icon.IsVisible = icon.Data != null;
        icon.Fill = pressed ? VIconPressedForeground ?? VPressedForeground ?? iconNormal : iconNormal;
        icon.Width = VIconOneWidth;
        icon.Height = VIconOneHeight;
        icon.Margin = VIconOneMargin;

        image.Source = (pressed ? VPressedImageOne : null) ?? VNormalImageOne;
        image.IsVisible = image.Source != null;
        image.Width = VImageOneWidth;
        image.Height = VImageOneHeight;
        image.Margin = VImageOneMargin;
        image.HorizontalAlignment = VImageOneHorizontalAlignment;
        image.VerticalAlignment = VImageOneVerticalAlignment;

        text.Text = VText;
        text.IsVisible = !string.IsNullOrEmpty(VText);
        text.FontSize = VFontSize;
        text.FontWeight = VFontWeight;
        text.Foreground = pressed ? VPressedForeground ?? VNormalForeground : VNormalForeground;
        text.HorizontalAlignment = VTextHorizontalAlignment;
        text.VerticalAlignment = VTextVerticalAlignment;
        text.Margin = VTextMargin;
    }
}
