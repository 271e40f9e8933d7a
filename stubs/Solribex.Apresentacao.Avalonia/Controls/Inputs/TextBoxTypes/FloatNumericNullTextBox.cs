// Stand-in for the maker's FloatNumericNullTextBox control: a framed number box whose ValorNumerico (float?, two-way) follows the typed number, null when empty.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericNullTextBoxes;

public class FloatNumericNullTextBox : TemplatedControl
{
    public static readonly StyledProperty<bool> VAcceptNegativeProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, bool>(nameof(VAcceptNegative));
    public bool VAcceptNegative { get => GetValue(VAcceptNegativeProperty); set => SetValue(VAcceptNegativeProperty, value); }

    public static readonly StyledProperty<IBrush?> VBackgroundProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, IBrush?>(nameof(VBackground));
    public IBrush? VBackground { get => GetValue(VBackgroundProperty); set => SetValue(VBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VBorderBrushProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, IBrush?>(nameof(VBorderBrush), new SolidColorBrush(Color.Parse("#FF43B6DB")));
    public IBrush? VBorderBrush { get => GetValue(VBorderBrushProperty); set => SetValue(VBorderBrushProperty, value); }

    public static readonly StyledProperty<IBrush?> VBorderBrushFocusProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, IBrush?>(nameof(VBorderBrushFocus), new SolidColorBrush(Color.Parse("#FF9DFDFF")));
    public IBrush? VBorderBrushFocus { get => GetValue(VBorderBrushFocusProperty); set => SetValue(VBorderBrushFocusProperty, value); }

    public static readonly StyledProperty<Thickness> VBorderThicknessProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, Thickness>(nameof(VBorderThickness), new Thickness(2));
    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }

    public static readonly StyledProperty<Thickness> VBorderThicknessFocusProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, Thickness>(nameof(VBorderThicknessFocus), new Thickness(2));
    public Thickness VBorderThicknessFocus { get => GetValue(VBorderThicknessFocusProperty); set => SetValue(VBorderThicknessFocusProperty, value); }

    public static readonly StyledProperty<double> VContentFontSizeProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, double>(nameof(VContentFontSize), 34);
    public double VContentFontSize { get => GetValue(VContentFontSizeProperty); set => SetValue(VContentFontSizeProperty, value); }

    public static readonly StyledProperty<FontWeight> VContentFontWeightProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, FontWeight>(nameof(VContentFontWeight), FontWeight.Normal);
    public FontWeight VContentFontWeight { get => GetValue(VContentFontWeightProperty); set => SetValue(VContentFontWeightProperty, value); }

    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, CornerRadius>(nameof(VCornerRadius), new CornerRadius(8));
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }

    public static readonly StyledProperty<IBrush?> VDescriptionBackgroundProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, IBrush?>(nameof(VDescriptionBackground), new SolidColorBrush(Color.Parse("#FF202020")));
    public IBrush? VDescriptionBackground { get => GetValue(VDescriptionBackgroundProperty); set => SetValue(VDescriptionBackgroundProperty, value); }

    public static readonly StyledProperty<double> VDescriptionFontSizeProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, double>(nameof(VDescriptionFontSize), 24);
    public double VDescriptionFontSize { get => GetValue(VDescriptionFontSizeProperty); set => SetValue(VDescriptionFontSizeProperty, value); }

    public static readonly StyledProperty<FontWeight> VDescriptionFontWeightProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, FontWeight>(nameof(VDescriptionFontWeight), FontWeight.Normal);
    public FontWeight VDescriptionFontWeight { get => GetValue(VDescriptionFontWeightProperty); set => SetValue(VDescriptionFontWeightProperty, value); }

    public static readonly StyledProperty<IBrush?> VDescriptionForegroundProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, IBrush?>(nameof(VDescriptionForeground), new SolidColorBrush(Color.Parse("#FF43B6DB")));
    public IBrush? VDescriptionForeground { get => GetValue(VDescriptionForegroundProperty); set => SetValue(VDescriptionForegroundProperty, value); }

    public static readonly StyledProperty<string?> VDescriptionTextProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, string?>(nameof(VDescriptionText));
    public string? VDescriptionText { get => GetValue(VDescriptionTextProperty); set => SetValue(VDescriptionTextProperty, value); }

    public static readonly StyledProperty<double> VHeightProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, double>(nameof(VHeight), 67);
    public double VHeight { get => GetValue(VHeightProperty); set => SetValue(VHeightProperty, value); }

    public static readonly StyledProperty<bool> VIsDescriptionVisibleProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, bool>(nameof(VIsDescriptionVisible), true);
    public bool VIsDescriptionVisible { get => GetValue(VIsDescriptionVisibleProperty); set => SetValue(VIsDescriptionVisibleProperty, value); }

    public static readonly StyledProperty<int> VMaxLengthProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, int>(nameof(VMaxLength));
    public int VMaxLength { get => GetValue(VMaxLengthProperty); set => SetValue(VMaxLengthProperty, value); }

    public static readonly StyledProperty<Thickness> VTextBoxPaddingProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, Thickness>(nameof(VTextBoxPadding));
    public Thickness VTextBoxPadding { get => GetValue(VTextBoxPaddingProperty); set => SetValue(VTextBoxPaddingProperty, value); }

    public static readonly StyledProperty<TextAlignment> VTextBoxTextAlignmentProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, TextAlignment>(nameof(VTextBoxTextAlignment), TextAlignment.Center);
    public TextAlignment VTextBoxTextAlignment { get => GetValue(VTextBoxTextAlignmentProperty); set => SetValue(VTextBoxTextAlignmentProperty, value); }

    public static readonly StyledProperty<IBrush?> VTextForegroundProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, IBrush?>(nameof(VTextForeground), new SolidColorBrush(Color.Parse("#FF9DFDFF")));
    public IBrush? VTextForeground { get => GetValue(VTextForegroundProperty); set => SetValue(VTextForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VTextForegroundFocusProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, IBrush?>(nameof(VTextForegroundFocus));
    public IBrush? VTextForegroundFocus { get => GetValue(VTextForegroundFocusProperty); set => SetValue(VTextForegroundFocusProperty, value); }

    public static readonly StyledProperty<string?> VTextWatermarkProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, string?>(nameof(VTextWatermark));
    public string? VTextWatermark { get => GetValue(VTextWatermarkProperty); set => SetValue(VTextWatermarkProperty, value); }

    public static readonly StyledProperty<double> VWidthProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, double>(nameof(VWidth), double.NaN);
    public double VWidth { get => GetValue(VWidthProperty); set => SetValue(VWidthProperty, value); }

    public static readonly StyledProperty<float?> ValorNumericoProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, float?>(nameof(ValorNumerico), defaultBindingMode: BindingMode.TwoWay);
    public float? ValorNumerico { get => GetValue(ValorNumericoProperty); set => SetValue(ValorNumericoProperty, value); }

    static FloatNumericNullTextBox()
    {
        // The description sits on the frame's top edge, half outside the control: no clipping.
        ClipToBoundsProperty.OverrideDefaultValue<FloatNumericNullTextBox>(false);
    }

    private LabelledTextBoxParts? parts;

    public FloatNumericNullTextBox()
    {
        Template = new FuncControlTemplate<FloatNumericNullTextBox>((_, _) => Build());
    }

    private Control Build()
    {
        parts = new LabelledTextBoxParts(text => LabelledTextBoxParts.IsNumberText(text, true, VAcceptNegative),
            text => SetCurrentValue(ValorNumericoProperty, LabelledTextBoxParts.ParseNumber(text)));
        parts.SetText(LabelledTextBoxParts.FormatNumber(ValorNumerico));
        Refresh();
        return parts.Root;
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == ValorNumericoProperty && parts != null && LabelledTextBoxParts.ParseNumber(parts.Box.Text) != ValorNumerico)
            parts.SetText(LabelledTextBoxParts.FormatNumber(ValorNumerico));
        if (change.Property.OwnerType == typeof(FloatNumericNullTextBox) || change.Property == IsKeyboardFocusWithinProperty) Refresh();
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
        parts.Box.MaxLength = VMaxLength;
        parts.SetLabel(VDescriptionText, VIsDescriptionVisible, VDescriptionBackground, VDescriptionForeground, VDescriptionFontSize, VDescriptionFontWeight);
    }
}
