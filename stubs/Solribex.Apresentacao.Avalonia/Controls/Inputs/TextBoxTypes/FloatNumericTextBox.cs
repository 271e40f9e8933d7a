// Stand-in for the maker's FloatNumericTextBox control: a framed number box whose ValorNumerico (float, two-way) follows the typed number, 0 when empty.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericTextBoxes;

public class FloatNumericTextBox : TemplatedControl
{
    public static readonly StyledProperty<bool> VAcceptNegativeProperty = AvaloniaProperty.Register<FloatNumericTextBox, bool>(nameof(VAcceptNegative));
    public bool VAcceptNegative { get => GetValue(VAcceptNegativeProperty); set => SetValue(VAcceptNegativeProperty, value); }

    public static readonly StyledProperty<IBrush?> VBorderBrushProperty = AvaloniaProperty.Register<FloatNumericTextBox, IBrush?>(nameof(VBorderBrush), new SolidColorBrush(Color.Parse("#FF43B6DB")));
    public IBrush? VBorderBrush { get => GetValue(VBorderBrushProperty); set => SetValue(VBorderBrushProperty, value); }

    public static readonly StyledProperty<IBrush?> VBorderBrushFocusProperty = AvaloniaProperty.Register<FloatNumericTextBox, IBrush?>(nameof(VBorderBrushFocus), new SolidColorBrush(Color.Parse("#FF9DFDFF")));
    public IBrush? VBorderBrushFocus { get => GetValue(VBorderBrushFocusProperty); set => SetValue(VBorderBrushFocusProperty, value); }

    public static readonly StyledProperty<Thickness> VBorderThicknessProperty = AvaloniaProperty.Register<FloatNumericTextBox, Thickness>(nameof(VBorderThickness), new Thickness(2));
    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }

    public static readonly StyledProperty<Thickness> VBorderThicknessFocusProperty = AvaloniaProperty.Register<FloatNumericTextBox, Thickness>(nameof(VBorderThicknessFocus), new Thickness(2));
    public Thickness VBorderThicknessFocus { get => GetValue(VBorderThicknessFocusProperty); set => SetValue(VBorderThicknessFocusProperty, value); }

    public static readonly StyledProperty<double> VContentFontSizeProperty = AvaloniaProperty.Register<FloatNumericTextBox, double>(nameof(VContentFontSize), 32);
    public double VContentFontSize { get => GetValue(VContentFontSizeProperty); set => SetValue(VContentFontSizeProperty, value); }

    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty = AvaloniaProperty.Register<FloatNumericTextBox, CornerRadius>(nameof(VCornerRadius), new CornerRadius(8));
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }

    public static readonly StyledProperty<double> VHeightProperty = AvaloniaProperty.Register<FloatNumericTextBox, double>(nameof(VHeight), 52);
    public double VHeight { get => GetValue(VHeightProperty); set => SetValue(VHeightProperty, value); }

    public static readonly StyledProperty<bool> VIsDescriptionVisibleProperty = AvaloniaProperty.Register<FloatNumericTextBox, bool>(nameof(VIsDescriptionVisible));
    public bool VIsDescriptionVisible { get => GetValue(VIsDescriptionVisibleProperty); set => SetValue(VIsDescriptionVisibleProperty, value); }

    public static readonly StyledProperty<Thickness> VTextBoxPaddingProperty = AvaloniaProperty.Register<FloatNumericTextBox, Thickness>(nameof(VTextBoxPadding));
    public Thickness VTextBoxPadding { get => GetValue(VTextBoxPaddingProperty); set => SetValue(VTextBoxPaddingProperty, value); }

    public static readonly StyledProperty<TextAlignment> VTextBoxTextAlignmentProperty = AvaloniaProperty.Register<FloatNumericTextBox, TextAlignment>(nameof(VTextBoxTextAlignment), TextAlignment.Center);
    public TextAlignment VTextBoxTextAlignment { get => GetValue(VTextBoxTextAlignmentProperty); set => SetValue(VTextBoxTextAlignmentProperty, value); }

    public static readonly StyledProperty<double> VWidthProperty = AvaloniaProperty.Register<FloatNumericTextBox, double>(nameof(VWidth), double.NaN);
    public double VWidth { get => GetValue(VWidthProperty); set => SetValue(VWidthProperty, value); }

    public static readonly StyledProperty<float> ValorNumericoProperty = AvaloniaProperty.Register<FloatNumericTextBox, float>(nameof(ValorNumerico), defaultBindingMode: BindingMode.TwoWay);
    public float ValorNumerico { get => GetValue(ValorNumericoProperty); set => SetValue(ValorNumericoProperty, value); }

    private static readonly IBrush TextForeground = new SolidColorBrush(Color.Parse("#FF9DFDFF"));

    private LabelledTextBoxParts? parts;

    public FloatNumericTextBox()
    {
        Template = new FuncControlTemplate<FloatNumericTextBox>((_, _) => Build());
    }

    private Control Build()
    {
        parts = new LabelledTextBoxParts(text => LabelledTextBoxParts.IsNumberText(text, true, VAcceptNegative),
            text => SetCurrentValue(ValorNumericoProperty, LabelledTextBoxParts.ParseNumber(text) ?? 0));
        parts.SetText(LabelledTextBoxParts.FormatNumber(ValorNumerico));
        Refresh();
        return parts.Root;
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == ValorNumericoProperty && parts != null && (LabelledTextBoxParts.ParseNumber(parts.Box.Text) ?? 0) != ValorNumerico)
            parts.SetText(LabelledTextBoxParts.FormatNumber(ValorNumerico));
        if (change.Property.OwnerType == typeof(FloatNumericTextBox) || change.Property == IsKeyboardFocusWithinProperty) Refresh();
    }

    private void Refresh()
    {
        if (parts == null) return;
        var focused = IsKeyboardFocusWithin;
        parts.Frame.Width = VWidth;
        parts.Frame.Height = VHeight;
        parts.Frame.BorderBrush = focused ? VBorderBrushFocus ?? VBorderBrush : VBorderBrush;
        parts.Frame.BorderThickness = focused ? VBorderThicknessFocus : VBorderThickness;
        parts.Frame.CornerRadius = VCornerRadius;
        parts.Box.Padding = VTextBoxPadding;
        parts.Box.TextAlignment = VTextBoxTextAlignment;
        parts.Box.FontSize = VContentFontSize;
        parts.Box.Foreground = TextForeground;
        parts.Label.IsVisible = false;
    }
}
