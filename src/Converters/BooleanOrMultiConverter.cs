/*
 * Combines several bound values into a logical OR for Avalonia multi-bindings, yielding true as
 * soon as any value is a boxed true.
 */
using System;
using System.Collections.Generic;
using Avalonia.Data.Converters;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Converters;

public sealed class BooleanOrMultiConverter : IMultiValueConverter
{
    public object? Convert(IList<object?> values, Type? targetType, object? parameter, System.Globalization.CultureInfo? culture)
    {
        if (values == null || values.Count == 0) return false;
        foreach (var v in values)
        {
            // Non-bool values, including null, are skipped rather than failing.
            if (v is bool b && b) return true;
        }
        return false;
    }
}
