using System.Drawing;
using System.Linq;

using Solribex.Mathematics.Model.Geographic;
using Solribex.Mathematics.Model.Geometry;
using Solribex.Mathematics.Model.Geometry.SinglePrecision;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util;

using System;
using System.Collections.Generic;

/// <summary>
/// Shared helpers for the sprayer screens. They build axis-aligned rectangles around a centre
/// point, append a sequence to a collection, pick the element with the smallest or largest key,
/// find the midpoint of a geographic edge through a UTM projection, and parse hex color strings.
/// The public MinBy and MaxBy forward to private overloads that take an optional comparer and fall
/// back to the default comparer for the key type.
/// </summary>
public static class PulverizacaoExtensions
{
    public static Rectangle2D CreateRectangleFromCenterPoint(Point2D centerPoint, float width, float height)
    {
        // Half the width and half the height go to each side. A centre at (10, 4) with width 6 and
        // height 2 gives corners (7, 3) and (13, 5).
        Point2D bottomLeft = new Point2D(centerPoint.X - (width / 2), centerPoint.Y - (height / 2));
        Point2D topRight = new Point2D(centerPoint.X + (width / 2), centerPoint.Y + (height / 2));

        return new Rectangle2D(ref bottomLeft, ref topRight);
    }

    public static Rectangle2D CreateRectangleFromCenterPoint(PositionUtm2D centerPoint, float width, float height)
    {
        // Same construction as the overload above, using the UTM position's X and Y and casting
        // each corner coordinate to float.
        Point2D bottomLeft = new Point2D((float)(centerPoint.Value.X - (width / 2)), (float)(centerPoint.Value.Y - (height / 2)));
        Point2D topRight = new Point2D((float)(centerPoint.Value.X + (width / 2)), (float)(centerPoint.Value.Y + (height / 2)));

        return new Rectangle2D(ref bottomLeft, ref topRight);
    }

    public static void AddRange<T>(this ICollection<T> destination, IEnumerable<T>? source)
    {
        // A null source or destination is ignored without throwing.
        if (source == null || destination == null)
        {
            return;
        }

        foreach (T item in source)
        {
            destination.Add(item);
        }
    }

    /// <summary>
    /// Throws on an empty sequence; when several keys are equal, the first such element wins.
    /// </summary>
    public static TSource MinBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> selector) =>
        source.MinBy(selector, comparer: null);

    public static TSource MaxBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> selector) =>
        source.MaxBy(selector, comparer: null);

    /// <summary>
    /// Projects the edge into the UTM zone of its first point, so the midpoint is taken in metres.
    /// The result is then converted back to geographic coordinates in that same zone.
    /// </summary>
    public static Position2D Centroid2(this GeoEdge2D edge)
    {
        Position2D firstPoint = edge[0];
        UtmZoneRelative utmZone = new UtmZoneRelative(ref firstPoint);
        GeoEdgeUtm2D edgeUtm = UtmConversions.ToUtm(ref edge, utmZone);
        Line2D line = edgeUtm.SegmentOf();
        // Takes the point halfway between the edge's start and end distances along its segment;
        // start 0 and end 100 give the point at 50.
        Solribex.Mathematics.Model.Geometry.DoublePrecision.Point2D position = line.GetPoint(((edgeUtm.StartDistance + edgeUtm.EndDistance) / 2).Value);
        PositionUtm2D positionUtm = PositionUtm2D.FromMetrePoint(ref position);

        return UtmConversions.ToGcs(ref positionUtm, utmZone);
    }

    public static Color HexToColor(string hex)
    {
        // The leading '#' is optional. Any length other than 6 or 8 digits throws below, and
        // non-hex characters make Convert.ToByte throw.
        hex = hex.TrimStart('#');

        // Six-digit colors stay fully opaque.
        byte a = 255;

        byte r;
        byte g;
        byte b;

        if (hex.Length == 6)
        {
            // #RRGGBB
            r = Convert.ToByte(hex.Substring(0, 2), 16);
            g = Convert.ToByte(hex.Substring(2, 2), 16);
            b = Convert.ToByte(hex.Substring(4, 2), 16);
        }
        else if (hex.Length == 8)
        {
            // #AARRGGBB
            a = Convert.ToByte(hex.Substring(0, 2), 16);
            r = Convert.ToByte(hex.Substring(2, 2), 16);
            g = Convert.ToByte(hex.Substring(4, 2), 16);
            b = Convert.ToByte(hex.Substring(6, 2), 16);
        }
        else
        {
            throw new ArgumentException("Invalid hex color format. Must be 6 or 8 characters long.");
        }

        // For example, "#FF575D" gives A 255, R 255, G 87 and B 93.
        return Color.FromArgb(a, r, g, b);
    }

    private static TSource MinBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> selector, IComparer<TKey>? comparer)
    {
        ArgumentNullException.ThrowIfNull(source, nameof(source));
        ArgumentNullException.ThrowIfNull(selector, nameof(selector));

        if (comparer == null)
        {
            comparer = Comparer<TKey>.Default;
        }

        using IEnumerator<TSource> sourceIterator = source.GetEnumerator();
        // An empty sequence throws instead of returning a default value.
        if (!sourceIterator.MoveNext())
        {
            throw new InvalidOperationException("Sequence contains no elements");
        }

        TSource min = sourceIterator.Current;
        TKey minKey = selector(min);

        while (sourceIterator.MoveNext())
        {
            TSource candidate = sourceIterator.Current;
            TKey candidateProjected = selector(candidate);
            // The strict less-than keeps the earliest element among equal keys.
            if (comparer.Compare(candidateProjected, minKey) < 0)
            {
                min = candidate;
                minKey = candidateProjected;
            }
        }

        return min;
    }

    private static TSource MaxBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> selector, IComparer<TKey>? comparer)
    {
        ArgumentNullException.ThrowIfNull(source, nameof(source));
        ArgumentNullException.ThrowIfNull(selector, nameof(selector));

        if (comparer == null)
        {
            comparer = Comparer<TKey>.Default;
        }

        using IEnumerator<TSource> sourceIterator = source.GetEnumerator();
        if (!sourceIterator.MoveNext())
        {
            throw new InvalidOperationException("Sequence contains no elements");
        }

        TSource max = sourceIterator.Current;
        TKey maxKey = selector(max);

        while (sourceIterator.MoveNext())
        {
            TSource candidate = sourceIterator.Current;
            TKey candidateProjected = selector(candidate);
            // The strict greater-than keeps the earliest element among equal keys.
            if (comparer.Compare(candidateProjected, maxKey) > 0)
            {
                max = candidate;
                maxKey = candidateProjected;
            }
        }

        return max;
    }
}
