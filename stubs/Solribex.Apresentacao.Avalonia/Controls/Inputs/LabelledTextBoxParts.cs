// Stand-in helper for the maker's labelled text boxes: builds the framed TextBox with its description label, filters typed text, and reads and writes numbers.
using System;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Inputs;

internal sealed class LabelledTextBoxParts
{
    private static readonly string[] TransparentKeys =
    {
        "TextControlBackground", "TextControlBackgroundPointerOver", "TextControlBackgroundFocused",
        "TextControlBorderBrush", "TextControlBorderBrushPointerOver", "TextControlBorderBrushFocused",
    };

    private string lastAccepted = string.Empty;
    private bool settingText;
    private TextBlock? watermark;
    private double watermarkFontSize = double.NaN;

    public LabelledTextBoxParts(Func<string, bool>? accept, Action<string> accepted)
    {
        Box = new TextBox { Background = Brushes.Transparent, BorderThickness = new Thickness(0), VerticalContentAlignment = VerticalAlignment.Center, MinHeight = 0 };
        foreach (var key in TransparentKeys) Box.Resources[key] = Brushes.Transparent;
        Box.Resources["TextControlBorderThemeThickness"] = new Thickness(0);
        Box.Resources["TextControlBorderThemeThicknessFocused"] = new Thickness(0);
        Box.Resources["TextControlThemeMinHeight"] = 0d;
        Box.TemplateApplied += (_, e) =>
        {
            watermark = e.NameScope.Find<TextBlock>("PART_Watermark");
            SetWatermarkFontSize(watermarkFontSize);
        };
        Box.TextChanged += (_, _) =>
        {
            if (settingText) return;
            var text = Box.Text ?? string.Empty;
            if (accept != null && !accept(text))
            {
                SetText(lastAccepted);
                Box.CaretIndex = lastAccepted.Length;
                return;
            }
            lastAccepted = text;
            accepted(text);
        };
        Frame = new Border { Child = Box };
        Label = new TextBlock { HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Top, Padding = new Thickness(6, 0) };
        Root = new Panel();
        Root.Children.Add(Frame);
        Root.Children.Add(Label);
    }

    public Panel Root { get; }

    public Border Frame { get; }

    public TextBox Box { get; }

    public TextBlock Label { get; }

    /// <summary>Shows the text in the box without filtering it or reporting it back.</summary>
    public void SetText(string? text)
    {
        if ((Box.Text ?? string.Empty) == (text ?? string.Empty)) return;
        settingText = true;
        try { Box.Text = text; }
        finally { settingText = false; }
        lastAccepted = text ?? string.Empty;
    }

    /// <summary>Puts the description on the frame's top edge, left, over the border line.</summary>
    public void SetLabel(string? text, bool visible, IBrush? background, IBrush? foreground, double fontSize, FontWeight fontWeight)
    {
        Label.Text = text;
        Label.IsVisible = visible && !string.IsNullOrEmpty(text);
        Label.Background = background;
        Label.Foreground = foreground;
        Label.FontSize = fontSize;
        Label.FontWeight = fontWeight;
        Label.RenderTransform = new TranslateTransform(16, -fontSize * 0.7);
    }

    /// <summary>Gives the watermark its own size; NaN keeps the typed text's size.</summary>
    public void SetWatermarkFontSize(double fontSize)
    {
        watermarkFontSize = fontSize;
        if (watermark == null) return;
        if (double.IsNaN(fontSize)) watermark.ClearValue(TextBlock.FontSizeProperty);
        else watermark.FontSize = fontSize;
    }

    /// <summary>True for a number being typed: digits, one '.' or ',' when decimals are allowed, a leading '-' when negatives are.</summary>
    public static bool IsNumberText(string text, bool decimals, bool negative)
    {
        var separator = false;
        for (var i = 0; i < text.Length; i++)
        {
            var c = text[i];
            if (char.IsAsciiDigit(c)) continue;
            if (c == '-' && negative && i == 0) continue;
            if ((c == '.' || c == ',') && decimals && !separator)
            {
                separator = true;
                continue;
            }
            return false;
        }
        return true;
    }

    /// <summary>The number in the text, or null when it holds none yet (empty, "-", ".").</summary>
    public static float? ParseNumber(string? text)
    {
        if (string.IsNullOrWhiteSpace(text)) return null;
        return float.TryParse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : null;
    }

    public static string FormatNumber(float? value) => value?.ToString(CultureInfo.InvariantCulture) ?? string.Empty;
}
