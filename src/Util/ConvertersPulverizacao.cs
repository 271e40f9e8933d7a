/*
 * Static Avalonia value converters used in bindings. They format measurement types (percent,
 * speed, angle, area, distance, time) as rounded numbers or strings, map a flag to a margin, and
 * turn image bytes or System.Drawing colors into Avalonia bitmaps and brushes. Alarm rows are
 * coloured by comparing against the priority labels in PrioridadesAlarmes, which AlarmData also
 * assigns. Most nullable inputs fall back to a zero-valued text or number, or to a transparent
 * brush, instead of null. Text is formatted with the invariant culture, so the decimal separator
 * is always a dot.
 */
namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util;

using System.Drawing;
using System.Globalization;
using System.IO;

using Avalonia;
using Avalonia.Controls;
using Avalonia.Data.Converters;
using Avalonia.Media;
using Avalonia.Media.Imaging;

using Solribex.Mathematics.Model.Dimensions;
using Solribex.Mathematics.Model.Dimensions.Area;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.PlaneAngle;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.Dimensions.Time;

using Color = System.Drawing.Color;

public static class ConvertersPulverizacao
{
    public static FuncValueConverter<Percent?, string> PercentToStringConverter { get; } = new FuncValueConverter<Percent?, string>(
    (num) =>
    {
        if (num is not null)
        {
            // Rounds to one decimal, so 12.34 becomes "12.3%".
            return $"{float.Round(num.Value.Value, 1).ToString(CultureInfo.InvariantCulture)}%";
        }

        return "0.0%";
    });

    public static FuncValueConverter<Hectare?, float?> HectareToFloatConverter { get; } = new FuncValueConverter<Hectare?, float?>(
    (num) =>
    {
        if (num is not null)
        {
            // The value is cast to float and rounded to two places, so 1.23456 ha becomes 1.23.
            return float.Round((float)num.Value.Value, 2);
        }

        // Null is shown as 0 instead of an empty field.
        return 0;
    });

    public static FuncValueConverter<KilometrePerHour?, string> KilometrePerHourToStringConverter { get; } = new FuncValueConverter<KilometrePerHour?, string>(
    (num) =>
    {
        if (num is not null)
        {
            return $"{float.Round(num.Value.Value, 1).ToString(CultureInfo.InvariantCulture)} km/h";
        }

        return "0.0 km/h";
    });

    public static FuncValueConverter<ArcDegree?, string> ArcDegreeToStringConverter { get; } = new FuncValueConverter<ArcDegree?, string>(
    (num) =>
    {
        if (num is not null)
        {
            return $"{double.Round(num.Value.Value, 1).ToString(CultureInfo.InvariantCulture)}º";
        }

        return "0.0º";
    });

    public static FuncValueConverter<bool?, Thickness?> BooleanToMarginConverter { get; } = new FuncValueConverter<bool?, Thickness?>(
                (num) =>
                {
                    // Anything other than true, including null, gives a top margin of -2000, which
                    // shifts the element far upward instead of collapsing it.
                    return num == true ? new Thickness(0) : new Thickness(0, -2000, 0, 0);
                });

    public static FuncValueConverter<byte[]?, Bitmap?> MemoryStreamToBitmapConverter { get; } = new FuncValueConverter<byte[]?, Bitmap?>(
        (byteData) =>
        {
            if (byteData is null)
            {
                return null;
            }

            // Null yields no image; any other array is decoded as an encoded image read through a
            // memory stream.
            return new Bitmap(new MemoryStream(byteData));
        });

    public static FuncValueConverter<Kilometre?, float?> KilometerToFloatConverter { get; } = new FuncValueConverter<Kilometre?, float?>(
    (num) =>
    {
        if (num is not null)
        {
            return float.Round((float)num.Value.Value, 2);
        }

        return 0;
    });

    public static FuncValueConverter<KilometrePerHour?, float?> KilometerPerHourToFloatConverter { get; } = new FuncValueConverter<KilometrePerHour?, float?>(
    (num) =>
    {
        if (num is not null)
        {
            // Truncates toward zero instead of rounding, so 7.9 km/h gives 7.
            return (int)num.Value.Value;
        }

        return 0;
    });

    public static FuncValueConverter<Second?, string> SecondToHourToStringConverter { get; } = new FuncValueConverter<Second?, string>(
    (num) =>
    {
        if (num is not null)
        {
            float timeInSeconds = num.Value.Value;
            // Splits the time into whole hours and leftover whole minutes and drops the seconds.
            // For example, 3725 s gives 1 hour and 125 / 60 = 2 minutes, shown as "1h:2m" without
            // the zero padding of the fallback text.
            int hour = (int)(timeInSeconds / 3600);
            int minutes = (int)(timeInSeconds % 3600 / 60);

            return $"{hour}h:{minutes}m";
        }

        return "00h:00m";
    });

    public static FuncValueConverter<Color?, IBrush?> ColorToIbrushConverter { get; } = new FuncValueConverter<Color?, IBrush?>(
        (num) =>
        {
            if (num is not null)
            {
                // Copies the alpha and RGB channels one to one from the System.Drawing color.
                return new SolidColorBrush(new Avalonia.Media.Color(num.Value.A, num.Value.R, num.Value.G, num.Value.B));
            }

            return Brushes.Transparent;
        });

    public static FuncValueConverter<float, float?> FloatMeterToFloatCentimeterConverter { get; } = new FuncValueConverter<float, float?>(
       (num) =>
       {
           // Converts metres to centimetres and rounds to one decimal, so 0.456 m gives 45.6.
           return float.Round(num * 100f, 1);
       });

    public static FuncValueConverter<string, IBrush?> PrioridadeToBackgroundConverter { get; } = new FuncValueConverter<string, IBrush?>(
    (name) =>
    {
        if (name is null)
        {
            return Brushes.Transparent;
        }

        // The hex color is parsed on every call, so each conversion builds a new brush.
        if (name == PrioridadesAlarmes.AltaPrioridade)
        {
            Color colorAlta = PulverizacaoExtensions.HexToColor("#FF575D");

            return new SolidColorBrush(new Avalonia.Media.Color(colorAlta.A, colorAlta.R, colorAlta.G, colorAlta.B));
        }

        if (name == PrioridadesAlarmes.MediaPrioridade)
        {
            Color colorMedia = PulverizacaoExtensions.HexToColor("#FFEDB2");

            return new SolidColorBrush(new Avalonia.Media.Color(colorMedia.A, colorMedia.R, colorMedia.G, colorMedia.B));
        }

        if (name == PrioridadesAlarmes.BaixaPrioridade)
        {
            Color colorBaixa = PulverizacaoExtensions.HexToColor("#76FD9E");

            return new SolidColorBrush(new Avalonia.Media.Color(colorBaixa.A, colorBaixa.R, colorBaixa.G, colorBaixa.B));
        }

        // A string that matches none of the three labels gets no background.
        return Brushes.Transparent;
    });

    public static FuncValueConverter<string, IBrush?> PrioridadeToForegroundConverter { get; } = new FuncValueConverter<string, IBrush?>(
    (name) =>
    {
        if (name is null)
        {
            return Brushes.Transparent;
        }

        // White text is used only on the red high-priority background; all other labels, including
        // unknown ones, get black.
        return name == PrioridadesAlarmes.AltaPrioridade ? Brushes.White : Brushes.Black;
    });
}
