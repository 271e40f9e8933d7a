// Stand-in for the maker's VComboBox control: Avalonia's ComboBox with its size, font size, list background and open background set by V properties.
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Inputs;

public class VComboBox : ComboBox
{
    public static readonly StyledProperty<double> VContentFontSizeProperty = AvaloniaProperty.Register<VComboBox, double>(nameof(VContentFontSize), double.NaN);
    public double VContentFontSize { get => GetValue(VContentFontSizeProperty); set => SetValue(VContentFontSizeProperty, value); }

    public static readonly StyledProperty<IBrush?> VDescriptionBackgroundProperty = AvaloniaProperty.Register<VComboBox, IBrush?>(nameof(VDescriptionBackground));
    public IBrush? VDescriptionBackground { get => GetValue(VDescriptionBackgroundProperty); set => SetValue(VDescriptionBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VDescriptionForegroundProperty = AvaloniaProperty.Register<VComboBox, IBrush?>(nameof(VDescriptionForeground));
    public IBrush? VDescriptionForeground { get => GetValue(VDescriptionForegroundProperty); set => SetValue(VDescriptionForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VDropdownOpenBorderBackgroundProperty = AvaloniaProperty.Register<VComboBox, IBrush?>(nameof(VDropdownOpenBorderBackground));
    public IBrush? VDropdownOpenBorderBackground { get => GetValue(VDropdownOpenBorderBackgroundProperty); set => SetValue(VDropdownOpenBorderBackgroundProperty, value); }

    public static readonly StyledProperty<double> VHeightProperty = AvaloniaProperty.Register<VComboBox, double>(nameof(VHeight), double.NaN);
    public double VHeight { get => GetValue(VHeightProperty); set => SetValue(VHeightProperty, value); }

    public static readonly StyledProperty<bool> VIsDescriptionVisibleProperty = AvaloniaProperty.Register<VComboBox, bool>(nameof(VIsDescriptionVisible));
    public bool VIsDescriptionVisible { get => GetValue(VIsDescriptionVisibleProperty); set => SetValue(VIsDescriptionVisibleProperty, value); }

    public static readonly StyledProperty<IBrush?> VListBorderBackgroundProperty = AvaloniaProperty.Register<VComboBox, IBrush?>(nameof(VListBorderBackground));
    public IBrush? VListBorderBackground { get => GetValue(VListBorderBackgroundProperty); set => SetValue(VListBorderBackgroundProperty, value); }

    public static readonly StyledProperty<double> VWidthProperty = AvaloniaProperty.Register<VComboBox, double>(nameof(VWidth), double.NaN);
    public double VWidth { get => GetValue(VWidthProperty); set => SetValue(VWidthProperty, value); }

    private IDisposable? openBackground;

    protected override Type StyleKeyOverride => typeof(ComboBox);

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == VWidthProperty) Width = VWidth;
        else if (change.Property == VHeightProperty) Height = VHeight;
        else if (change.Property == VContentFontSizeProperty && !double.IsNaN(VContentFontSize)) FontSize = VContentFontSize;
        else if (change.Property == VListBorderBackgroundProperty)
        {
            if (VListBorderBackground == null) Resources.Remove("ComboBoxDropDownBackground");
            else Resources["ComboBoxDropDownBackground"] = VListBorderBackground;
        }
        else if (change.Property == IsDropDownOpenProperty || change.Property == VDropdownOpenBorderBackgroundProperty)
        {
            openBackground?.Dispose();
            openBackground = IsDropDownOpen && VDropdownOpenBorderBackground != null
                ? SetValue(BackgroundProperty, VDropdownOpenBorderBackground, BindingPriority.StyleTrigger)
                : null;
        }
    }
}
