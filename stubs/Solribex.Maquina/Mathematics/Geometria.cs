// Stand-in for the maker's Solribex.Mathematics geometry and geographic types: plane points, lines and rectangles, geographic positions and edges, and their metric grid (metres east and north of the zone's origin, a local plane standing in for UTM).
using System;
using Solribex.Mathematics.Model.Dimensions.Length;

namespace Solribex.Mathematics.Model.Geometry.SinglePrecision
{
    public readonly record struct Point2D(float X, float Y);

    /// <summary>The rectangle spanned by two opposite corners.</summary>
    public readonly struct Rectangle2D
    {
        public Rectangle2D(ref Point2D a, ref Point2D b)
        {
            Min = new Point2D(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y));
            Max = new Point2D(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
        }

        public Point2D Min { get; }

        public Point2D Max { get; }
    }
}

namespace Solribex.Mathematics.Model.Geometry.DoublePrecision
{
    public readonly record struct Point2D(double X, double Y);
}

namespace Solribex.Mathematics.Model.Geometry
{
    using Point2D = Solribex.Mathematics.Model.Geometry.DoublePrecision.Point2D;

    /// <summary>The segment from Start to End.</summary>
    public readonly record struct Line2D(Point2D Start, Point2D End)
    {
        /// <summary>The point <paramref name="distancia"/> from Start towards End.</summary>
        public Point2D GetPoint(double distancia)
        {
            double dx = End.X - Start.X;
            double dy = End.Y - Start.Y;
            double comprimento = Math.Sqrt(dx * dx + dy * dy);
            double t = comprimento > 0 ? distancia / comprimento : 0;
            return new Point2D(Start.X + dx * t, Start.Y + dy * t);
        }
    }
}

namespace Solribex.Mathematics.Model.Geographic
{
    using Solribex.Mathematics.Model.Geometry;
    using Point2D = Solribex.Mathematics.Model.Geometry.DoublePrecision.Point2D;

    /// <summary>A position in decimal degrees.</summary>
    public readonly record struct Position2D(double Latitude, double Longitude);

    /// <summary>The edge between two positions.</summary>
    public readonly record struct GeoEdge2D(Position2D Start, Position2D End)
    {
        public Position2D this[int indice] => indice switch
        {
            0 => Start,
            1 => End,
            _ => throw new ArgumentOutOfRangeException(nameof(indice)),
        };
    }

    /// <summary>A position on the metric grid: X metres east, Y metres north of the zone's origin.</summary>
    public readonly record struct PositionUtm2D(Point2D Value)
    {
        public static PositionUtm2D FromMetrePoint(ref Point2D ponto) => new(ponto);
    }

    /// <summary>An edge on the metric grid, with the distance along it at its start (0) and at its end (its length).</summary>
    public readonly record struct GeoEdgeUtm2D(PositionUtm2D Start, PositionUtm2D End)
    {
        public Metre StartDistance => new(0);

        public Metre EndDistance => new(Math.Sqrt(Math.Pow(End.Value.X - Start.Value.X, 2) + Math.Pow(End.Value.Y - Start.Value.Y, 2)));

        public Line2D SegmentOf() => new(Start.Value, End.Value);
    }

    /// <summary>The grid's zone: its origin is the position it was made from.</summary>
    public readonly struct UtmZoneRelative
    {
        public UtmZoneRelative(ref Position2D origem)
        {
            Origem = origem;
        }

        public Position2D Origem { get; }
    }

    public static class UtmConversions
    {
        private const double MetrosPorGrau = 111_320;

        public static GeoEdgeUtm2D ToUtm(ref GeoEdge2D aresta, UtmZoneRelative zona)
            => new(ParaGrade(aresta.Start, zona), ParaGrade(aresta.End, zona));

        public static Position2D ToGcs(ref PositionUtm2D posicao, UtmZoneRelative zona)
            => new(zona.Origem.Latitude + posicao.Value.Y / MetrosPorGrau,
                   zona.Origem.Longitude + posicao.Value.X / (MetrosPorGrau * Math.Cos(zona.Origem.Latitude * Math.PI / 180)));

        private static PositionUtm2D ParaGrade(Position2D posicao, UtmZoneRelative zona)
            => new(new Point2D((posicao.Longitude - zona.Origem.Longitude) * MetrosPorGrau * Math.Cos(zona.Origem.Latitude * Math.PI / 180),
                               (posicao.Latitude - zona.Origem.Latitude) * MetrosPorGrau));
    }
}
