// Stand-in for the maker's VTextBoxWithLabel control: a framed text box with a description on its top edge and a focus look; VText is two-way.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Input.TextInput;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Inputs;

public class VTextBoxWithLabel : TemplatedControl
{
    public static readonly StyledProperty<bool> VAllowDecimalsProperty = AvaloniaProperty.Register<VTextBoxWithLabel, bool>(nameof(VAllowDecimals));
    public bool VAllowDecimals { get => GetValue(VAllowDecimalsProperty); set => SetValue(VAllowDecimalsProperty, value); }

    public static readonly StyledProperty<IBrush?> VBackgroundProperty = AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VBackground));
    public IBrush? VBackground { get => GetValue(VBackgroundProperty); set => SetValue(VBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VBorderBrushProperty = AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VBorderBrush), new SolidColorBrush(Color.Parse("#43B6DB")));
    public IBrush? VBorderBrush { get => GetValue(VBorderBrushProperty); set => SetValue(VBorderBrushProperty, value); }

    public static readonly StyledProperty<IBrush?> VBorderBrushFocusProperty = AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VBorderBrushFocus), new SolidColorBrush(Color.Parse("#9DFDFF")));
    public IBrush? VBorderBrushFocus { get => GetValue(VBorderBrushFocusProperty); set => SetValue(VBorderBrushFocusProperty, value); }

    public static readonly StyledProperty<Thickness> VBorderThicknessProperty = AvaloniaProperty.Register<VTextBoxWithLabel, Thickness>(nameof(VBorderThickness), new Thickness(2));
    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }

    public static readonly StyledProperty<Thickness> VBorderThicknessFocusProperty = AvaloniaProperty.Register<VTextBoxWithLabel, Thickness>(nameof(VBorderThicknessFocus), new Thickness(2));
    public Thickness VBorderThicknessFocus { get => GetValue(VBorderThicknessFocusProperty); set => SetValue(VBorderThicknessFocusProperty, value); }

    public static readonly StyledProperty<double> VContentFontSizeProperty = AvaloniaProperty.Register<VTextBoxWithLabel, double>(nameof(VContentFontSize), 24);
    public double VContentFontSize { get => GetValue(VContentFontSizeProperty); set => SetValue(VContentFontSizeProperty, value); }

    public static readonly StyledProperty<FontWeight> VContentFontWeightProperty = AvaloniaProperty.Register<VTextBoxWithLabel, FontWeight>(nameof(VContentFontWeight), FontWeight.Normal);
    public FontWeight VContentFontWeight { get => GetValue(VContentFontWeightProperty); set => SetValue(VContentFontWeightProperty, value); }

    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty = AvaloniaProperty.Register<VTextBoxWithLabel, CornerRadius>(nameof(VCornerRadius), new CornerRadius(8));
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }

    public static readonly StyledProperty<IBrush?> VDescriptionBackgroundProperty = AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VDescriptionBackground), Brushes.Black);
    public IBrush? VDescriptionBackground { get => GetValue(VDescriptionBackgroundProperty); set => SetValue(VDescriptionBackgroundProperty, value); }

    public static readonly StyledProperty<double> VDescriptionFontSizeProperty = AvaloniaProperty.Register<VTextBoxWithLabel, double>(nameof(VDescriptionFontSize), 22);
    public double VDescriptionFontSize { get => GetValue(VDescriptionFontSizeProperty); set => SetValue(VDescriptionFontSizeProperty, value); }

    public static readonly StyledProperty<FontWeight> VDescriptionFontWeightProperty = AvaloniaProperty.Register<VTextBoxWithLabel, FontWeight>(nameof(VDescriptionFontWeight), FontWeight.Normal);
    public FontWeight VDescriptionFontWeight { get => GetValue(VDescriptionFontWeightProperty); set => SetValue(VDescriptionFontWeightProperty, value); }

    public static readonly StyledProperty<IBrush?> VDescriptionForegroundProperty = AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VDescriptionForeground), new SolidColorBrush(Color.Parse("#43B6DB")));
    public IBrush? VDescriptionForeground { get => GetValue(VDescriptionForegroundProperty); set => SetValue(VDescriptionForegroundProperty, value); }

    public static readonly StyledProperty<string?> VDescriptionTextProperty = AvaloniaProperty.Register<VTextBoxWithLabel, string?>(nameof(VDescriptionText));
    public string? VDescriptionText { get => GetValue(VDescriptionTextProperty); set => SetValue(VDescriptionTextProperty, value); }

    public static readonly StyledProperty<double> VHeightProperty = AvaloniaProperty.Register<VTextBoxWithLabel, double>(nameof(VHeight), 56);
    public double VHeight { get => GetValue(VHeightProperty); set => SetValue(VHeightProperty, value); }

    public static readonly StyledProperty<bool> VIsDescriptionVisibleProperty = AvaloniaProperty.Register<VTextBoxWithLabel, bool>(nameof(VIsDescriptionVisible), true);
    public bool VIsDescriptionVisible { get => GetValue(VIsDescriptionVisibleProperty); set => SetValue(VIsDescriptionVisibleProperty, value); }

    public static readonly StyledProperty<string?> VTextProperty = AvaloniaProperty.Register<VTextBoxWithLabel, string?>(nameof(VText), defaultBindingMode: BindingMode.TwoWay);
    public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }

    public static readonly StyledProperty<Thickness> VTextBoxPaddingProperty = AvaloniaProperty.Register<VTextBoxWithLabel, Thickness>(nameof(VTextBoxPadding), new Thickness(14, 0, 0, 0));
    public Thickness VTextBoxPadding { get => GetValue(VTextBoxPaddingProperty); set => SetValue(VTextBoxPaddingProperty, value); }

    public static readonly StyledProperty<TextAlignment> VTextBoxTextAlignmentProperty = AvaloniaProperty.Register<VTextBoxWithLabel, TextAlignment>(nameof(VTextBoxTextAlignment), TextAlignment.Left);
    public TextAlignment VTextBoxTextAlignment { get => GetValue(VTextBoxTextAlignmentProperty); set => SetValue(VTextBoxTextAlignmentProperty, value); }

    public static readonly StyledProperty<double> VTextFontSizeProperty = AvaloniaProperty.Register<VTextBoxWithLabel, double>(nameof(VTextFontSize), double.NaN);
    public double VTextFontSize { get => GetValue(VTextFontSizeProperty); set => SetValue(VTextFontSizeProperty, value); }

    public static readonly StyledProperty<IBrush?> VTextForegroundProperty = AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VTextForeground), Brushes.White);
    public IBrush? VTextForeground { get => GetValue(VTextForegroundProperty); set => SetValue(VTextForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VTextForegroundFocusProperty = AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VTextForegroundFocus));
    public IBrush? VTextForegroundFocus { get => GetValue(VTextForegroundFocusProperty); set => SetValue(VTextForegroundFocusProperty, value); }

    public static readonly StyledProperty<string?> VTextWatermarkProperty = AvaloniaProperty.Register<VTextBoxWithLabel, string?>(nameof(VTextWatermark));
    public string? VTextWatermark { get => GetValue(VTextWatermarkProperty); set => SetValue(VTextWatermarkProperty, value); }

    public static readonly StyledProperty<double> VWidthProperty = AvaloniaProperty.Register<VTextBoxWithLabel, double>(nameof(VWidth), double.NaN);
    public double VWidth { get => GetValue(VWidthProperty); set => SetValue(VWidthProperty, value); }

    static VTextBoxWithLabel()
    {
        // The description sits on the frame's top edge, half outside the control: no clipping.
        ClipToBoundsProperty.OverrideDefaultValue<VTextBoxWithLabel>(false);
    }

    private LabelledTextBoxParts? parts;

    public VTextBoxWithLabel()
    {
        Template = new FuncControlTemplate<VTextBoxWithLabel>((_, _) => Build());
    }

    private Control Build()
    {
        parts = new LabelledTextBoxParts(Accept, text => SetCurrentValue(VTextProperty, text));
        parts.SetText(VText);
        Refresh();
        return parts.Root;
    }

    /// <summary>In a number box (TextInputOptions.ContentType Number) only digits pass, and one separator when VAllowDecimals.</summary>
    private bool Accept(string text)
        => TextInputOptions.GetContentType(this) != TextInputContentType.Number || LabelledTextBoxParts.IsNumberText(text, VAllowDecimals, false);

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == VTextProperty) parts?.SetText(VText);
        if (change.Property.OwnerType == typeof(VTextBoxWithLabel) || change.Property == IsKeyboardFocusWithinProperty) Refresh();
    }

    private void Refresh()
    {
        if (parts == null) return;
        var focused = IsKeyboardFocusWithin;
        parts.Frame.Width = VWidth;
        parts.Frame.Height = VHeight;
        parts.Frame.Background = VBackground;
        parts.Frame.BorderBrush = focused ? VBorderBrushFocus ?? VBorderBrush : VBorderBrush;
        parts.Frame.BorderThickness = focused ? VBorderThicknessFocus : VBorderThickness;
        parts.Frame.CornerRadius = VCornerRadius;
        parts.Box.Padding = VTextBoxPadding;
        parts.Box.TextAlignment = VTextBoxTextAlignment;
        parts.Box.FontSize = VContentFontSize;
        parts.Box.FontWeight = VContentFontWeight;
        parts.Box.Foreground = focused ? VTextForegroundFocus ?? VTextForeground : VTextForeground;
        parts.Box.Watermark = VTextWatermark;
        parts.SetWatermarkFontSize(VTextFontSize);
        parts.SetLabel(VDescriptionText, VIsDescriptionVisible, VDescriptionBackground, VDescriptionForeground, VDescriptionFontSize, VDescriptionFontWeight);
    }
}
