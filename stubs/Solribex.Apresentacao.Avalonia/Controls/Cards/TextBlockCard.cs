// Stand-in for the maker's TextBlockCard control: a rounded card showing a title line over a content line.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Cards;

public class TextBlockCard : TemplatedControl
{
    public static readonly StyledProperty<IBrush?> BackgroundCardProperty = AvaloniaProperty.Register<TextBlockCard, IBrush?>(nameof(BackgroundCard));
    public IBrush? BackgroundCard { get => GetValue(BackgroundCardProperty); set => SetValue(BackgroundCardProperty, value); }

    public static readonly StyledProperty<string?> ContentCardProperty = AvaloniaProperty.Register<TextBlockCard, string?>(nameof(ContentCard));
    public string? ContentCard { get => GetValue(ContentCardProperty); set => SetValue(ContentCardProperty, value); }

    public static readonly StyledProperty<IBrush?> ForegroundContentCardProperty = AvaloniaProperty.Register<TextBlockCard, IBrush?>(nameof(ForegroundContentCard), Brushes.White);
    public IBrush? ForegroundContentCard { get => GetValue(ForegroundContentCardProperty); set => SetValue(ForegroundContentCardProperty, value); }

    public static readonly StyledProperty<IBrush?> ForegroundTitleCardProperty = AvaloniaProperty.Register<TextBlockCard, IBrush?>(nameof(ForegroundTitleCard), Brushes.White);
    public IBrush? ForegroundTitleCard { get => GetValue(ForegroundTitleCardProperty); set => SetValue(ForegroundTitleCardProperty, value); }

    public static readonly StyledProperty<double> SizeFontCardProperty = AvaloniaProperty.Register<TextBlockCard, double>(nameof(SizeFontCard), 24);
    public double SizeFontCard { get => GetValue(SizeFontCardProperty); set => SetValue(SizeFontCardProperty, value); }

    public static readonly StyledProperty<string?> TitleCardProperty = AvaloniaProperty.Register<TextBlockCard, string?>(nameof(TitleCard));
    public string? TitleCard { get => GetValue(TitleCardProperty); set => SetValue(TitleCardProperty, value); }

    private Border? root;
    private TextBlock? title;
    private TextBlock? content;

    public TextBlockCard()
    {
        Template = new FuncControlTemplate<TextBlockCard>((_, _) => Build());
    }

    private Control Build()
    {
        title = new TextBlock { TextWrapping = TextWrapping.Wrap };
        content = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 8, 0, 0) };
        var stack = new StackPanel();
        stack.Children.Add(title);
        stack.Children.Add(content);
        root = new Border { Child = stack, Padding = new Thickness(16, 12) };
        Refresh();
        return root;
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property.OwnerType == typeof(TextBlockCard) || change.Property == CornerRadiusProperty) Refresh();
    }

    private void Refresh()
    {
        if (root == null || title == null || content == null) return;
        root.Background = BackgroundCard;
        root.CornerRadius = CornerRadius;
        title.Text = TitleCard;
        title.Foreground = ForegroundTitleCard;
        title.FontSize = SizeFontCard;
        content.Text = ContentCard;
        content.Foreground = ForegroundContentCard;
        content.FontSize = SizeFontCard;
    }
}
