// Stand-in for the maker's VCardController control: a big card Button with an icon or image above a text, a pressed look, and dimmed when disabled.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons.CardButtons;

public class VCardController : Button
{
    public static readonly StyledProperty<double> VFontSizeProperty = AvaloniaProperty.Register<VCardController, double>(nameof(VFontSize), 32);
    public double VFontSize { get => GetValue(VFontSizeProperty); set => SetValue(VFontSizeProperty, value); }

    public static readonly StyledProperty<IBrush?> VIconNormalForegroundProperty = AvaloniaProperty.Register<VCardController, IBrush?>(nameof(VIconNormalForeground), Brushes.White);
    public IBrush? VIconNormalForeground { get => GetValue(VIconNormalForegroundProperty); set => SetValue(VIconNormalForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VIconPressedForegroundProperty = AvaloniaProperty.Register<VCardController, IBrush?>(nameof(VIconPressedForeground));
    public IBrush? VIconPressedForeground { get => GetValue(VIconPressedForegroundProperty); set => SetValue(VIconPressedForegroundProperty, value); }

    public static readonly StyledProperty<double> VIconOneHeightProperty = AvaloniaProperty.Register<VCardController, double>(nameof(VIconOneHeight), 100);
    public double VIconOneHeight { get => GetValue(VIconOneHeightProperty); set => SetValue(VIconOneHeightProperty, value); }

    public static readonly StyledProperty<double> VIconOneWidthProperty = AvaloniaProperty.Register<VCardController, double>(nameof(VIconOneWidth), 100);
    public double VIconOneWidth { get => GetValue(VIconOneWidthProperty); set => SetValue(VIconOneWidthProperty, value); }

    public static readonly StyledProperty<double> VImageHeightProperty = AvaloniaProperty.Register<VCardController, double>(nameof(VImageHeight), double.NaN);
    public double VImageHeight { get => GetValue(VImageHeightProperty); set => SetValue(VImageHeightProperty, value); }

    public static readonly StyledProperty<double> VImageWidthProperty = AvaloniaProperty.Register<VCardController, double>(nameof(VImageWidth), double.NaN);
    public double VImageWidth { get => GetValue(VImageWidthProperty); set => SetValue(VImageWidthProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalBackgroundProperty = AvaloniaProperty.Register<VCardController, IBrush?>(nameof(VNormalBackground));
    public IBrush? VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }

    public static readonly StyledProperty<Geometry?> VNormalIconProperty = AvaloniaProperty.Register<VCardController, Geometry?>(nameof(VNormalIcon));
    public Geometry? VNormalIcon { get => GetValue(VNormalIconProperty); set => SetValue(VNormalIconProperty, value); }

    public static readonly StyledProperty<IImage?> VNormalImageProperty = AvaloniaProperty.Register<VCardController, IImage?>(nameof(VNormalImage));
    public IImage? VNormalImage { get => GetValue(VNormalImageProperty); set => SetValue(VNormalImageProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalTextColorProperty = AvaloniaProperty.Register<VCardController, IBrush?>(nameof(VNormalTextColor), Brushes.White);
    public IBrush? VNormalTextColor { get => GetValue(VNormalTextColorProperty); set => SetValue(VNormalTextColorProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedBackgroundProperty = AvaloniaProperty.Register<VCardController, IBrush?>(nameof(VPressedBackground));
    public IBrush? VPressedBackground { get => GetValue(VPressedBackgroundProperty); set => SetValue(VPressedBackgroundProperty, value); }

    public static readonly StyledProperty<Geometry?> VPressedIconProperty = AvaloniaProperty.Register<VCardController, Geometry?>(nameof(VPressedIcon));
    public Geometry? VPressedIcon { get => GetValue(VPressedIconProperty); set => SetValue(VPressedIconProperty, value); }

    public static readonly StyledProperty<IImage?> VPressedImageProperty = AvaloniaProperty.Register<VCardController, IImage?>(nameof(VPressedImage));
    public IImage? VPressedImage { get => GetValue(VPressedImageProperty); set => SetValue(VPressedImageProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedTextColorProperty = AvaloniaProperty.Register<VCardController, IBrush?>(nameof(VPressedTextColor));
    public IBrush? VPressedTextColor { get => GetValue(VPressedTextColorProperty); set => SetValue(VPressedTextColorProperty, value); }

    public static readonly StyledProperty<string?> VTextProperty = AvaloniaProperty.Register<VCardController, string?>(nameof(VText));
    public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }

    private Border? root;
    private Path? icon;
    private Image? image;
    private TextBlock? text;

    public VCardController()
    {
        Template = new FuncControlTemplate<VCardController>((_, _) => Build());
    }

    private Control Build()
    {
        icon = new Path { Stretch = Stretch.Uniform, HorizontalAlignment = HorizontalAlignment.Center };
        image = new Image { Stretch = Stretch.Uniform, HorizontalAlignment = HorizontalAlignment.Center };
        text = new TextBlock { TextWrapping = TextWrapping.Wrap, TextAlignment = TextAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center };
        var stack = new StackPanel { Spacing = 24, VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center };
        stack.Children.Add(icon);
        stack.Children.Add(image);
        stack.Children.Add(text);
        root = new Border { Child = stack, CornerRadius = new CornerRadius(16), Padding = new Thickness(12) };
        Refresh();
        return root;
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property.OwnerType == typeof(VCardController) || change.Property == IsPressedProperty || change.Property == IsEffectivelyEnabledProperty)
            Refresh();
    }

    private void Refresh()
    {
        if (root == null || icon == null || image == null || text == null) return;
        var pressed = IsPressed;

        root.Background = (pressed ? VPressedBackground : null) ?? VNormalBackground;
        root.Opacity = IsEffectivelyEnabled ? 1 : 0.35;

        icon.Data = (pressed ? VPressedIcon : null) ?? VNormalIcon;
        icon.IsVisible = icon.Data != null;
        icon.Fill = pressed ? VIconPressedForeground ?? VIconNormalForeground : VIconNormalForeground;
        icon.Width = VIconOneWidth;
        icon.Height = VIconOneHeight;

        image.Source = (pressed ? VPressedImage : null) ?? VNormalImage;
        image.IsVisible = image.Source != null;
        image.Width = VImageWidth;
        image.Height = VImageHeight;

        text.Text = VText;
        text.IsVisible = !string.IsNullOrEmpty(VText);
        text.FontSize = VFontSize;
        text.Foreground = pressed ? VPressedTextColor ?? VNormalTextColor : VNormalTextColor;
    }
}
