// Stand-in for the maker's VCardInfo control: a status card with an icon or image, a text, and a status dot with a status text; its background follows VCardBackgroundEnum.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia.Cards.Enums;

namespace Solribex.Apresentacao.Avalonia.Cards;

public class VCardInfo : TemplatedControl
{
    public static readonly StyledProperty<VCardInfoBackgroundState> VCardBackgroundEnumProperty = AvaloniaProperty.Register<VCardInfo, VCardInfoBackgroundState>(nameof(VCardBackgroundEnum));
    public VCardInfoBackgroundState VCardBackgroundEnum { get => GetValue(VCardBackgroundEnumProperty); set => SetValue(VCardBackgroundEnumProperty, value); }

    public static readonly StyledProperty<IBrush?> VCardBorderBrushProperty = AvaloniaProperty.Register<VCardInfo, IBrush?>(nameof(VCardBorderBrush), new SolidColorBrush(Color.Parse("#FF3D3D3D")));
    public IBrush? VCardBorderBrush { get => GetValue(VCardBorderBrushProperty); set => SetValue(VCardBorderBrushProperty, value); }

    public static readonly StyledProperty<Geometry?> VCardContentIconProperty = AvaloniaProperty.Register<VCardInfo, Geometry?>(nameof(VCardContentIcon));
    public Geometry? VCardContentIcon { get => GetValue(VCardContentIconProperty); set => SetValue(VCardContentIconProperty, value); }

    public static readonly StyledProperty<IBrush?> VCardContentIconForegroundProperty = AvaloniaProperty.Register<VCardInfo, IBrush?>(nameof(VCardContentIconForeground), Brushes.White);
    public IBrush? VCardContentIconForeground { get => GetValue(VCardContentIconForegroundProperty); set => SetValue(VCardContentIconForegroundProperty, value); }

    public static readonly StyledProperty<double> VCardContentIconHeightProperty = AvaloniaProperty.Register<VCardInfo, double>(nameof(VCardContentIconHeight), 56);
    public double VCardContentIconHeight { get => GetValue(VCardContentIconHeightProperty); set => SetValue(VCardContentIconHeightProperty, value); }

    public static readonly StyledProperty<double> VCardContentIconWidthProperty = AvaloniaProperty.Register<VCardInfo, double>(nameof(VCardContentIconWidth), 56);
    public double VCardContentIconWidth { get => GetValue(VCardContentIconWidthProperty); set => SetValue(VCardContentIconWidthProperty, value); }

    public static readonly StyledProperty<IImage?> VCardContentImageProperty = AvaloniaProperty.Register<VCardInfo, IImage?>(nameof(VCardContentImage));
    public IImage? VCardContentImage { get => GetValue(VCardContentImageProperty); set => SetValue(VCardContentImageProperty, value); }

    public static readonly StyledProperty<double> VCardContentImageHeightProperty = AvaloniaProperty.Register<VCardInfo, double>(nameof(VCardContentImageHeight), double.NaN);
    public double VCardContentImageHeight { get => GetValue(VCardContentImageHeightProperty); set => SetValue(VCardContentImageHeightProperty, value); }

    public static readonly StyledProperty<double> VCardContentImageWidthProperty = AvaloniaProperty.Register<VCardInfo, double>(nameof(VCardContentImageWidth), double.NaN);
    public double VCardContentImageWidth { get => GetValue(VCardContentImageWidthProperty); set => SetValue(VCardContentImageWidthProperty, value); }

    public static readonly StyledProperty<string?> VCardContentTextProperty = AvaloniaProperty.Register<VCardInfo, string?>(nameof(VCardContentText));
    public string? VCardContentText { get => GetValue(VCardContentTextProperty); set => SetValue(VCardContentTextProperty, value); }

    public static readonly StyledProperty<IBrush?> VCardContentTextForegroundProperty = AvaloniaProperty.Register<VCardInfo, IBrush?>(nameof(VCardContentTextForeground), Brushes.White);
    public IBrush? VCardContentTextForeground { get => GetValue(VCardContentTextForegroundProperty); set => SetValue(VCardContentTextForegroundProperty, value); }

    public static readonly StyledProperty<Thickness> VCardContentTextMarginProperty = AvaloniaProperty.Register<VCardInfo, Thickness>(nameof(VCardContentTextMargin), new Thickness(0, 24, 0, 0));
    public Thickness VCardContentTextMargin { get => GetValue(VCardContentTextMarginProperty); set => SetValue(VCardContentTextMarginProperty, value); }

    public static readonly StyledProperty<IBrush?> VCardStatusEllipseBackgroundProperty = AvaloniaProperty.Register<VCardInfo, IBrush?>(nameof(VCardStatusEllipseBackground), new SolidColorBrush(Color.Parse("#FFBCBCBC")));
    public IBrush? VCardStatusEllipseBackground { get => GetValue(VCardStatusEllipseBackgroundProperty); set => SetValue(VCardStatusEllipseBackgroundProperty, value); }

    public static readonly StyledProperty<HorizontalAlignment> VCardStatusEllipseHorizontalAlignmentProperty = AvaloniaProperty.Register<VCardInfo, HorizontalAlignment>(nameof(VCardStatusEllipseHorizontalAlignment), HorizontalAlignment.Center);
    public HorizontalAlignment VCardStatusEllipseHorizontalAlignment { get => GetValue(VCardStatusEllipseHorizontalAlignmentProperty); set => SetValue(VCardStatusEllipseHorizontalAlignmentProperty, value); }

    public static readonly StyledProperty<Thickness> VCardStatusEllipseMarginProperty = AvaloniaProperty.Register<VCardInfo, Thickness>(nameof(VCardStatusEllipseMargin), new Thickness(0, 0, 8, 0));
    public Thickness VCardStatusEllipseMargin { get => GetValue(VCardStatusEllipseMarginProperty); set => SetValue(VCardStatusEllipseMarginProperty, value); }

    public static readonly StyledProperty<VerticalAlignment> VCardStatusEllipseVerticalAlignmentProperty = AvaloniaProperty.Register<VCardInfo, VerticalAlignment>(nameof(VCardStatusEllipseVerticalAlignment), VerticalAlignment.Center);
    public VerticalAlignment VCardStatusEllipseVerticalAlignment { get => GetValue(VCardStatusEllipseVerticalAlignmentProperty); set => SetValue(VCardStatusEllipseVerticalAlignmentProperty, value); }

    public static readonly StyledProperty<string?> VCardStatusTextProperty = AvaloniaProperty.Register<VCardInfo, string?>(nameof(VCardStatusText));
    public string? VCardStatusText { get => GetValue(VCardStatusTextProperty); set => SetValue(VCardStatusTextProperty, value); }

    public static readonly StyledProperty<bool> VIsCardContentIconVisibleProperty = AvaloniaProperty.Register<VCardInfo, bool>(nameof(VIsCardContentIconVisible), true);
    public bool VIsCardContentIconVisible { get => GetValue(VIsCardContentIconVisibleProperty); set => SetValue(VIsCardContentIconVisibleProperty, value); }

    public static readonly StyledProperty<bool> VIsCardContentImageVisibleProperty = AvaloniaProperty.Register<VCardInfo, bool>(nameof(VIsCardContentImageVisible), true);
    public bool VIsCardContentImageVisible { get => GetValue(VIsCardContentImageVisibleProperty); set => SetValue(VIsCardContentImageVisibleProperty, value); }

    private static readonly IBrush OffBackground = new SolidColorBrush(Color.Parse("#FF1E1E1E"));
    private static readonly IBrush ConnectedBackground = new SolidColorBrush(Color.Parse("#FF16261A"));
    private static readonly IBrush AlertBackground = new SolidColorBrush(Color.Parse("#FF2E1414"));

    private Border? root;
    private Path? icon;
    private Image? image;
    private TextBlock? text;
    private StackPanel? status;
    private Ellipse? dot;
    private TextBlock? statusText;

    public VCardInfo()
    {
        Template = new FuncControlTemplate<VCardInfo>((_, _) => Build());
    }

    private Control Build()
    {
        icon = new Path { Stretch = Stretch.Uniform, HorizontalAlignment = HorizontalAlignment.Center };
        image = new Image { Stretch = Stretch.Uniform, HorizontalAlignment = HorizontalAlignment.Center };
        text = new TextBlock { FontSize = 28, HorizontalAlignment = HorizontalAlignment.Center };
        var content = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        content.Children.Add(icon);
        content.Children.Add(image);
        content.Children.Add(text);
        dot = new Ellipse { Width = 16, Height = 16 };
        statusText = new TextBlock { FontSize = 20, Foreground = Brushes.White, TextWrapping = TextWrapping.Wrap, VerticalAlignment = VerticalAlignment.Center };
        status = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 16, 0, 0) };
        status.Children.Add(dot);
        status.Children.Add(statusText);
        DockPanel.SetDock(status, Dock.Bottom);
        var dock = new DockPanel();
        dock.Children.Add(status);
        dock.Children.Add(content);
        root = new Border { Child = dock, MinWidth = 360, MinHeight = 260, Padding = new Thickness(24), BorderThickness = new Thickness(2), CornerRadius = new CornerRadius(12) };
        Refresh();
        return root;
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property.OwnerType == typeof(VCardInfo)) Refresh();
    }

    private void Refresh()
    {
        if (root == null || icon == null || image == null || text == null || status == null || dot == null || statusText == null) return;
        root.Background = VCardBackgroundEnum switch
        {
            VCardInfoBackgroundState.LigadoConectado => ConnectedBackground,
            VCardInfoBackgroundState.LigadoAlerta => AlertBackground,
            _ => OffBackground,
        };
        root.BorderBrush = VCardBorderBrush;

        icon.Data = VCardContentIcon;
        icon.IsVisible = VIsCardContentIconVisible && VCardContentIcon != null;
        icon.Fill = VCardContentIconForeground;
        icon.Width = VCardContentIconWidth;
        icon.Height = VCardContentIconHeight;

        image.Source = VCardContentImage;
        image.IsVisible = VIsCardContentImageVisible && VCardContentImage != null;
        image.Width = VCardContentImageWidth;
        image.Height = VCardContentImageHeight;

        text.Text = VCardContentText;
        text.Foreground = VCardContentTextForeground;
        text.Margin = VCardContentTextMargin;

        status.HorizontalAlignment = VCardStatusEllipseHorizontalAlignment;
        dot.Fill = VCardStatusEllipseBackground;
        dot.Margin = VCardStatusEllipseMargin;
        dot.VerticalAlignment = VCardStatusEllipseVerticalAlignment;
        statusText.Text = VCardStatusText;
    }
}
