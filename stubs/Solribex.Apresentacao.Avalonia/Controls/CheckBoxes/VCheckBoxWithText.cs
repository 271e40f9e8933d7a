// Stand-in for the maker's VCheckBoxWithText control: a drawn check box with a text beside it; tapping anywhere on it toggles VIsChecked.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Styling;

namespace Solribex.Apresentacao.Avalonia.CheckBoxes;

public class VCheckBoxWithText : TemplatedControl
{
    public static readonly StyledProperty<IBrush?> VBackgroundProperty = AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VBackground));
    public IBrush? VBackground { get => GetValue(VBackgroundProperty); set => SetValue(VBackgroundProperty, value); }

    public static readonly StyledProperty<double> VCheckBoxHeightProperty = AvaloniaProperty.Register<VCheckBoxWithText, double>(nameof(VCheckBoxHeight), 32);
    public double VCheckBoxHeight { get => GetValue(VCheckBoxHeightProperty); set => SetValue(VCheckBoxHeightProperty, value); }

    public static readonly StyledProperty<Geometry?> VCheckBoxIconProperty = AvaloniaProperty.Register<VCheckBoxWithText, Geometry?>(nameof(VCheckBoxIcon));
    public Geometry? VCheckBoxIcon { get => GetValue(VCheckBoxIconProperty); set => SetValue(VCheckBoxIconProperty, value); }

    public static readonly StyledProperty<Thickness> VCheckBoxMarginProperty = AvaloniaProperty.Register<VCheckBoxWithText, Thickness>(nameof(VCheckBoxMargin), new Thickness(0, 0, 16, 0));
    public Thickness VCheckBoxMargin { get => GetValue(VCheckBoxMarginProperty); set => SetValue(VCheckBoxMarginProperty, value); }

    public static readonly StyledProperty<ControlTheme?> VCheckBoxThemeProperty = AvaloniaProperty.Register<VCheckBoxWithText, ControlTheme?>(nameof(VCheckBoxTheme));
    public ControlTheme? VCheckBoxTheme { get => GetValue(VCheckBoxThemeProperty); set => SetValue(VCheckBoxThemeProperty, value); }

    public static readonly StyledProperty<double> VCheckBoxWidthProperty = AvaloniaProperty.Register<VCheckBoxWithText, double>(nameof(VCheckBoxWidth), 32);
    public double VCheckBoxWidth { get => GetValue(VCheckBoxWidthProperty); set => SetValue(VCheckBoxWidthProperty, value); }

    public static readonly StyledProperty<IBrush?> VCheckedCheckBoxBackgroundProperty = AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VCheckedCheckBoxBackground), new SolidColorBrush(Color.Parse("#43B6DB")));
    public IBrush? VCheckedCheckBoxBackground { get => GetValue(VCheckedCheckBoxBackgroundProperty); set => SetValue(VCheckedCheckBoxBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VCheckedCheckBoxBorderBrushProperty = AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VCheckedCheckBoxBorderBrush));
    public IBrush? VCheckedCheckBoxBorderBrush { get => GetValue(VCheckedCheckBoxBorderBrushProperty); set => SetValue(VCheckedCheckBoxBorderBrushProperty, value); }

    public static readonly StyledProperty<Thickness> VCheckedCheckBoxBorderThicknessProperty = AvaloniaProperty.Register<VCheckBoxWithText, Thickness>(nameof(VCheckedCheckBoxBorderThickness), new Thickness(1));
    public Thickness VCheckedCheckBoxBorderThickness { get => GetValue(VCheckedCheckBoxBorderThicknessProperty); set => SetValue(VCheckedCheckBoxBorderThicknessProperty, value); }

    public static readonly StyledProperty<CornerRadius> VCheckedCheckBoxCornerRadiusProperty = AvaloniaProperty.Register<VCheckBoxWithText, CornerRadius>(nameof(VCheckedCheckBoxCornerRadius), new CornerRadius(4));
    public CornerRadius VCheckedCheckBoxCornerRadius { get => GetValue(VCheckedCheckBoxCornerRadiusProperty); set => SetValue(VCheckedCheckBoxCornerRadiusProperty, value); }

    public static readonly StyledProperty<IBrush?> VCheckedCheckIconForegroundProperty = AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VCheckedCheckIconForeground), Brushes.Black);
    public IBrush? VCheckedCheckIconForeground { get => GetValue(VCheckedCheckIconForegroundProperty); set => SetValue(VCheckedCheckIconForegroundProperty, value); }

    public static readonly StyledProperty<double> VCheckedIconHeightProperty = AvaloniaProperty.Register<VCheckBoxWithText, double>(nameof(VCheckedIconHeight), 16);
    public double VCheckedIconHeight { get => GetValue(VCheckedIconHeightProperty); set => SetValue(VCheckedIconHeightProperty, value); }

    public static readonly StyledProperty<double> VCheckedIconWidthProperty = AvaloniaProperty.Register<VCheckBoxWithText, double>(nameof(VCheckedIconWidth), 20);
    public double VCheckedIconWidth { get => GetValue(VCheckedIconWidthProperty); set => SetValue(VCheckedIconWidthProperty, value); }

    public static readonly StyledProperty<bool> VIsCheckedProperty = AvaloniaProperty.Register<VCheckBoxWithText, bool>(nameof(VIsChecked), defaultBindingMode: BindingMode.TwoWay);
    public bool VIsChecked { get => GetValue(VIsCheckedProperty); set => SetValue(VIsCheckedProperty, value); }

    public static readonly StyledProperty<string?> VMainTextProperty = AvaloniaProperty.Register<VCheckBoxWithText, string?>(nameof(VMainText));
    public string? VMainText { get => GetValue(VMainTextProperty); set => SetValue(VMainTextProperty, value); }

    public static readonly StyledProperty<double> VMainTextFontSizeProperty = AvaloniaProperty.Register<VCheckBoxWithText, double>(nameof(VMainTextFontSize), 24);
    public double VMainTextFontSize { get => GetValue(VMainTextFontSizeProperty); set => SetValue(VMainTextFontSizeProperty, value); }

    public static readonly StyledProperty<FontWeight> VMainTextFontWeightProperty = AvaloniaProperty.Register<VCheckBoxWithText, FontWeight>(nameof(VMainTextFontWeight), FontWeight.Normal);
    public FontWeight VMainTextFontWeight { get => GetValue(VMainTextFontWeightProperty); set => SetValue(VMainTextFontWeightProperty, value); }

    public static readonly StyledProperty<IBrush?> VMainTextForegroundProperty = AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VMainTextForeground), Brushes.White);
    public IBrush? VMainTextForeground { get => GetValue(VMainTextForegroundProperty); set => SetValue(VMainTextForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPointeroverUncheckedCheckBoxBorderBrushProperty = AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VPointeroverUncheckedCheckBoxBorderBrush));
    public IBrush? VPointeroverUncheckedCheckBoxBorderBrush { get => GetValue(VPointeroverUncheckedCheckBoxBorderBrushProperty); set => SetValue(VPointeroverUncheckedCheckBoxBorderBrushProperty, value); }

    public static readonly StyledProperty<Thickness> VPointeroverUncheckedCheckBoxBorderThicknessProperty = AvaloniaProperty.Register<VCheckBoxWithText, Thickness>(nameof(VPointeroverUncheckedCheckBoxBorderThickness));
    public Thickness VPointeroverUncheckedCheckBoxBorderThickness { get => GetValue(VPointeroverUncheckedCheckBoxBorderThicknessProperty); set => SetValue(VPointeroverUncheckedCheckBoxBorderThicknessProperty, value); }

    public static readonly StyledProperty<IBrush?> VUncheckedCheckBoxBackgroundProperty = AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VUncheckedCheckBoxBackground));
    public IBrush? VUncheckedCheckBoxBackground { get => GetValue(VUncheckedCheckBoxBackgroundProperty); set => SetValue(VUncheckedCheckBoxBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VUncheckedCheckBoxBorderBrushProperty = AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VUncheckedCheckBoxBorderBrush), new SolidColorBrush(Color.Parse("#5DE4FF")));
    public IBrush? VUncheckedCheckBoxBorderBrush { get => GetValue(VUncheckedCheckBoxBorderBrushProperty); set => SetValue(VUncheckedCheckBoxBorderBrushProperty, value); }

    public static readonly StyledProperty<Thickness> VUncheckedCheckBoxBorderThicknessProperty = AvaloniaProperty.Register<VCheckBoxWithText, Thickness>(nameof(VUncheckedCheckBoxBorderThickness), new Thickness(2));
    public Thickness VUncheckedCheckBoxBorderThickness { get => GetValue(VUncheckedCheckBoxBorderThicknessProperty); set => SetValue(VUncheckedCheckBoxBorderThicknessProperty, value); }

    public static readonly StyledProperty<CornerRadius> VUncheckedCheckBoxCornerRadiusProperty = AvaloniaProperty.Register<VCheckBoxWithText, CornerRadius>(nameof(VUncheckedCheckBoxCornerRadius), new CornerRadius(3));
    public CornerRadius VUncheckedCheckBoxCornerRadius { get => GetValue(VUncheckedCheckBoxCornerRadiusProperty); set => SetValue(VUncheckedCheckBoxCornerRadiusProperty, value); }

    private Border? root;
    private Border? box;
    private Path? icon;
    private TextBlock? text;

    public VCheckBoxWithText()
    {
        Template = new FuncControlTemplate<VCheckBoxWithText>((_, _) => Build());
    }

    private Control Build()
    {
        icon = new Path { Stretch = Stretch.Uniform, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
        box = new Border { Child = icon, VerticalAlignment = VerticalAlignment.Center };
        text = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
        var line = new StackPanel { Orientation = Orientation.Horizontal };
        line.Children.Add(box);
        line.Children.Add(text);
        root = new Border { Child = line };
        Refresh();
        return root;
    }

    protected override void OnPointerReleased(PointerReleasedEventArgs e)
    {
        base.OnPointerReleased(e);
        if (e.InitialPressMouseButton != MouseButton.Left || !IsEffectivelyEnabled) return;
        SetCurrentValue(VIsCheckedProperty, !VIsChecked);
        e.Handled = true;
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property.OwnerType == typeof(VCheckBoxWithText) || change.Property == IsPointerOverProperty || change.Property == IsEffectivelyEnabledProperty)
            Refresh();
    }

    private void Refresh()
    {
        if (root == null || box == null || icon == null || text == null) return;
        var over = IsPointerOver && !VIsChecked;

        root.Background = VBackground ?? Brushes.Transparent;
        root.Opacity = IsEffectivelyEnabled ? 1 : 0.5;

        box.Width = VCheckBoxWidth;
        box.Height = VCheckBoxHeight;
        box.Margin = VCheckBoxMargin;
        box.Background = VIsChecked ? VCheckedCheckBoxBackground : VUncheckedCheckBoxBackground;
        box.BorderBrush = VIsChecked ? VCheckedCheckBoxBorderBrush ?? VCheckedCheckBoxBackground
            : over ? VPointeroverUncheckedCheckBoxBorderBrush ?? VUncheckedCheckBoxBorderBrush : VUncheckedCheckBoxBorderBrush;
        box.BorderThickness = VIsChecked ? VCheckedCheckBoxBorderThickness
            : over && IsSet(VPointeroverUncheckedCheckBoxBorderThicknessProperty) ? VPointeroverUncheckedCheckBoxBorderThickness : VUncheckedCheckBoxBorderThickness;
        box.CornerRadius = VIsChecked ? VCheckedCheckBoxCornerRadius : VUncheckedCheckBoxCornerRadius;

        icon.Data = VCheckBoxIcon;
        icon.IsVisible = VIsChecked && VCheckBoxIcon != null;
        icon.Fill = VCheckedCheckIconForeground;
        icon.Width = VCheckedIconWidth;
        icon.Height = VCheckedIconHeight;

        text.Text = VMainText;
        text.FontSize = VMainTextFontSize;
        text.FontWeight = VMainTextFontWeight;
        text.Foreground = VMainTextForeground;
    }
}
