// Stand-in for the maker's SimpleInfoCard control: a bordered card with an icon over a first and a second text, and a small description text placed by its own alignment.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Cards;

public class SimpleInfoCard : TemplatedControl
{
    public static readonly StyledProperty<Geometry?> CardIconProperty = AvaloniaProperty.Register<SimpleInfoCard, Geometry?>(nameof(CardIcon));
    public Geometry? CardIcon { get => GetValue(CardIconProperty); set => SetValue(CardIconProperty, value); }

    public static readonly StyledProperty<string?> DescriptionTextProperty = AvaloniaProperty.Register<SimpleInfoCard, string?>(nameof(DescriptionText));
    public string? DescriptionText { get => GetValue(DescriptionTextProperty); set => SetValue(DescriptionTextProperty, value); }

    public static readonly StyledProperty<HorizontalAlignment> DescriptionTextHorizontalAlignmentProperty = AvaloniaProperty.Register<SimpleInfoCard, HorizontalAlignment>(nameof(DescriptionTextHorizontalAlignment), HorizontalAlignment.Right);
    public HorizontalAlignment DescriptionTextHorizontalAlignment { get => GetValue(DescriptionTextHorizontalAlignmentProperty); set => SetValue(DescriptionTextHorizontalAlignmentProperty, value); }

    public static readonly StyledProperty<Thickness> DescriptionTextMarginProperty = AvaloniaProperty.Register<SimpleInfoCard, Thickness>(nameof(DescriptionTextMargin));
    public Thickness DescriptionTextMargin { get => GetValue(DescriptionTextMarginProperty); set => SetValue(DescriptionTextMarginProperty, value); }

    public static readonly StyledProperty<VerticalAlignment> DescriptionTextVerticalAlignmentProperty = AvaloniaProperty.Register<SimpleInfoCard, VerticalAlignment>(nameof(DescriptionTextVerticalAlignment), VerticalAlignment.Top);
    public VerticalAlignment DescriptionTextVerticalAlignment { get => GetValue(DescriptionTextVerticalAlignmentProperty); set => SetValue(DescriptionTextVerticalAlignmentProperty, value); }

    public static readonly StyledProperty<string?> FirstTextProperty = AvaloniaProperty.Register<SimpleInfoCard, string?>(nameof(FirstText));
    public string? FirstText { get => GetValue(FirstTextProperty); set => SetValue(FirstTextProperty, value); }

    public static readonly StyledProperty<double> FirstTextFontSizeProperty = AvaloniaProperty.Register<SimpleInfoCard, double>(nameof(FirstTextFontSize), 36);
    public double FirstTextFontSize { get => GetValue(FirstTextFontSizeProperty); set => SetValue(FirstTextFontSizeProperty, value); }

    public static readonly StyledProperty<double> IconHeightProperty = AvaloniaProperty.Register<SimpleInfoCard, double>(nameof(IconHeight), 90);
    public double IconHeight { get => GetValue(IconHeightProperty); set => SetValue(IconHeightProperty, value); }

    public static readonly StyledProperty<double> IconWidthProperty = AvaloniaProperty.Register<SimpleInfoCard, double>(nameof(IconWidth), 90);
    public double IconWidth { get => GetValue(IconWidthProperty); set => SetValue(IconWidthProperty, value); }

    public static readonly StyledProperty<string?> SecondTextProperty = AvaloniaProperty.Register<SimpleInfoCard, string?>(nameof(SecondText));
    public string? SecondText { get => GetValue(SecondTextProperty); set => SetValue(SecondTextProperty, value); }

    public static readonly StyledProperty<double> SecondTextFontSizeProperty = AvaloniaProperty.Register<SimpleInfoCard, double>(nameof(SecondTextFontSize), 36);
    public double SecondTextFontSize { get => GetValue(SecondTextFontSizeProperty); set => SetValue(SecondTextFontSizeProperty, value); }

    public static readonly StyledProperty<Thickness> TextMarginProperty = AvaloniaProperty.Register<SimpleInfoCard, Thickness>(nameof(TextMargin), new Thickness(0, 16, 0, 0));
    public Thickness TextMargin { get => GetValue(TextMarginProperty); set => SetValue(TextMarginProperty, value); }

    static SimpleInfoCard()
    {
        BackgroundProperty.OverrideDefaultValue<SimpleInfoCard>(new SolidColorBrush(Color.Parse("#8000576F")));
        BorderBrushProperty.OverrideDefaultValue<SimpleInfoCard>(new SolidColorBrush(Color.Parse("#5DE4FF")));
        BorderThicknessProperty.OverrideDefaultValue<SimpleInfoCard>(new Thickness(3));
        CornerRadiusProperty.OverrideDefaultValue<SimpleInfoCard>(new CornerRadius(16));
        ForegroundProperty.OverrideDefaultValue<SimpleInfoCard>(Brushes.White);
        PaddingProperty.OverrideDefaultValue<SimpleInfoCard>(new Thickness(0, 40, 0, 26));
    }

    private Border? root;
    private Path? icon;
    private StackPanel? texts;
    private TextBlock? firstText;
    private TextBlock? secondText;
    private TextBlock? description;

    public SimpleInfoCard()
    {
        Template = new FuncControlTemplate<SimpleInfoCard>((_, _) => Build());
    }

    private Control Build()
    {
        icon = new Path { Stretch = Stretch.Uniform, HorizontalAlignment = HorizontalAlignment.Center };
        firstText = new TextBlock { FontWeight = FontWeight.Bold, HorizontalAlignment = HorizontalAlignment.Center };
        secondText = new TextBlock { FontWeight = FontWeight.Bold, HorizontalAlignment = HorizontalAlignment.Center };
        texts = new StackPanel();
        texts.Children.Add(firstText);
        texts.Children.Add(secondText);
        var stack = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        stack.Children.Add(icon);
        stack.Children.Add(texts);
        description = new TextBlock { FontSize = 24 };
        var grid = new Grid { MinWidth = 238 };
        grid.Children.Add(stack);
        grid.Children.Add(description);
        root = new Border { Child = grid };
        Refresh();
        return root;
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property.OwnerType == typeof(SimpleInfoCard) || change.Property == BackgroundProperty || change.Property == BorderBrushProperty
            || change.Property == BorderThicknessProperty || change.Property == CornerRadiusProperty || change.Property == PaddingProperty
            || change.Property == ForegroundProperty)
            Refresh();
    }

    private void Refresh()
    {
        if (root == null || icon == null || texts == null || firstText == null || secondText == null || description == null) return;
        root.Background = Background;
        root.BorderBrush = BorderBrush;
        root.BorderThickness = BorderThickness;
        root.CornerRadius = CornerRadius;
        root.Padding = Padding;

        icon.Data = CardIcon;
        icon.IsVisible = CardIcon != null;
        icon.Fill = Foreground;
        icon.Width = IconWidth;
        icon.Height = IconHeight;

        texts.Margin = TextMargin;
        firstText.Text = FirstText;
        firstText.FontSize = FirstTextFontSize;
        firstText.Foreground = Foreground;
        secondText.Text = SecondText;
        secondText.IsVisible = !string.IsNullOrEmpty(SecondText);
        secondText.FontSize = SecondTextFontSize;
        secondText.Foreground = Foreground;

        description.Text = DescriptionText;
        description.Foreground = Foreground;
        description.HorizontalAlignment = DescriptionTextHorizontalAlignment;
        description.VerticalAlignment = DescriptionTextVerticalAlignment;
        description.Margin = DescriptionTextMargin;
    }
}
