// Stand-in for the maker's Solribex.Mathematics geometry: plane points, segments and rectangles, and geographic positions and edges converted to and from UTM (transverse Mercator on WGS84).
namespace Solribex.Mathematics.Model.Dimensions.Length
{
    /// <summary>A length in metres.</summary>
    public readonly record struct Metre(double Value)
    {
        public static Metre operator +(Metre left, Metre right) => new Metre(left.Value + right.Value);

        public static Metre operator /(Metre length, double divisor) => new Metre(length.Value / divisor);
    }
}

namespace Solribex.Mathematics.Model.Geometry.SinglePrecision
{
    public readonly record struct Point2D(float X, float Y);

    /// <summary>A rectangle given by two opposite corners.</summary>
    public readonly struct Rectangle2D
    {
        public Rectangle2D(ref Point2D corner1, ref Point2D corner2)
        {
        }
    }
}

namespace Solribex.Mathematics.Model.Geometry.DoublePrecision
{
    public readonly record struct Point2D(double X, double Y);
}

namespace Solribex.Mathematics.Model.Geometry
{
    using System;
    using Solribex.Mathematics.Model.Geometry.DoublePrecision;

    /// <summary>The segment from Start to End, in metres.</summary>
    public readonly struct Line2D
    {
        public Line2D(Point2D start, Point2D end)
        {
            Start = start;
            End = end;
        }

        public Point2D Start { get; }

        public Point2D End { get; }

        public double Length => Math.Sqrt(((End.X - Start.X) * (End.X - Start.X)) + ((End.Y - Start.Y) * (End.Y - Start.Y)));

        /// <summary>
        /// The point at the given distance from Start towards End; a distance outside [0, Length]
        /// lies on the line beyond the segment. A segment of length zero gives Start.
        /// </summary>
        public Point2D GetPoint(double distance)
        {
            double length = Length;
            if (length == 0)
            {
                return Start;
            }

            double t = distance / length;
            return new Point2D(Start.X + ((End.X - Start.X) * t), Start.Y + ((End.Y - Start.Y) * t));
        }
    }
}

namespace Solribex.Mathematics.Model.Geographic
{
    using System;
    using System.Collections.Generic;
    using Solribex.Mathematics.Model.Dimensions.Length;
    using Solribex.Mathematics.Model.Geometry;
    using MetrePoint = Solribex.Mathematics.Model.Geometry.DoublePrecision.Point2D;

    /// <summary>A geographic position on WGS84, latitude and longitude in degrees.</summary>
    public readonly record struct Position2D(double Latitude, double Longitude);

    /// <summary>A UTM position: Value.X is the easting and Value.Y the northing, in metres.</summary>
    public readonly record struct PositionUtm2D(MetrePoint Value)
    {
        public static PositionUtm2D FromMetrePoint(ref MetrePoint point) => new PositionUtm2D(point);
    }

    /// <summary>
    /// The UTM zone a conversion works in: the zone of the position's longitude (plain 6° zones, no
    /// Norway or Svalbard exceptions) and the hemisphere of its latitude. Positions outside the zone
    /// are still converted relative to it.
    /// </summary>
    public readonly struct UtmZoneRelative
    {
        public UtmZoneRelative(ref Position2D position)
        {
            double longitude = UtmConversions.NormalizeLongitude(position.Longitude);
            Zone = Math.Min(60, (int)Math.Floor((longitude + 180.0) / 6.0) + 1);
            IsNorthernHemisphere = position.Latitude >= 0;
        }

        /// <summary>Zone number, 1 to 60.</summary>
        public int Zone { get; }

        public bool IsNorthernHemisphere { get; }

        /// <summary>Longitude of the zone's central meridian, in degrees.</summary>
        public double CentralMeridian => (Zone * 6.0) - 183.0;
    }

    /// <summary>A sequence of at least two geographic positions; the first and last make its segment.</summary>
    public sealed class GeoEdge2D
    {
        private readonly Position2D[] positions;

        public GeoEdge2D(params Position2D[] positions)
        {
            ArgumentNullException.ThrowIfNull(positions);
            if (positions.Length < 2)
            {
                throw new ArgumentException("An edge needs at least two positions.", nameof(positions));
            }

            this.positions = (Position2D[])positions.Clone();
        }

        public int Count => positions.Length;

        public Position2D this[int index] => positions[index];
    }

    /// <summary>A geographic edge converted to UTM, its positions in the same order.</summary>
    public sealed class GeoEdgeUtm2D
    {
        private readonly PositionUtm2D[] positions;

        public GeoEdgeUtm2D(IReadOnlyList<PositionUtm2D> positions)
        {
            ArgumentNullException.ThrowIfNull(positions);
            if (positions.Count < 2)
            {
                throw new ArgumentException("An edge needs at least two positions.", nameof(positions));
            }

            this.positions = new PositionUtm2D[positions.Count];
            for (int i = 0; i < positions.Count; i++)
            {
                this.positions[i] = positions[i];
            }
        }

        public int Count => positions.Length;

        public PositionUtm2D this[int index] => positions[index];

        /// <summary>Distance along SegmentOf(), from its start, at which the edge starts: always zero.</summary>
        public Metre StartDistance => new Metre(0);

        /// <summary>Distance along SegmentOf(), from its start, at which the edge ends: the segment's length.</summary>
        public Metre EndDistance => new Metre(SegmentOf().Length);

        /// <summary>The segment from the first to the last position.</summary>
        public Line2D SegmentOf() => new Line2D(positions[0].Value, positions[positions.Length - 1].Value);
    }

    /// <summary>
    /// WGS84 geographic to UTM and back, by the transverse Mercator series in the third flattening n
    /// (Krüger), kept to n³: about a millimetre within a zone.
    /// </summary>
    public static class UtmConversions
    {
        private const double SemiMajorAxis = 6378137.0;
        private const double Flattening = 1.0 / 298.257223563;
        private const double ScaleFactor = 0.9996;
        private const double FalseEasting = 500000.0;
        private const double FalseNorthingSouth = 10000000.0;

        private static readonly double N = Flattening / (2.0 - Flattening);
        private static readonly double Eccentricity = 2.0 * Math.Sqrt(N) / (1.0 + N);
        private static readonly double RectifyingRadius = SemiMajorAxis / (1.0 + N) * (1.0 + (N * N / 4.0) + (N * N * N * N / 64.0));

        private static readonly double[] Alpha =
        {
            (N / 2.0) - (2.0 * N * N / 3.0) + (5.0 * N * N * N / 16.0),
            (13.0 * N * N / 48.0) - (3.0 * N * N * N / 5.0),
            61.0 * N * N * N / 240.0,
        };

        private static readonly double[] Beta =
        {
            (N / 2.0) - (2.0 * N * N / 3.0) + (37.0 * N * N * N / 96.0),
            (N * N / 48.0) + (N * N * N / 15.0),
            17.0 * N * N * N / 480.0,
        };

        private static readonly double[] Delta =
        {
            (2.0 * N) - (2.0 * N * N / 3.0) - (2.0 * N * N * N),
            (7.0 * N * N / 3.0) - (8.0 * N * N * N / 5.0),
            56.0 * N * N * N / 15.0,
        };

        public static PositionUtm2D ToUtm(ref Position2D position, UtmZoneRelative zone)
        {
            double phi = DegreesToRadians(position.Latitude);
            double lambda = DegreesToRadians(NormalizeLongitude(position.Longitude - zone.CentralMeridian));

            double sinPhi = Math.Sin(phi);
            double t = Math.Sinh(Math.Atanh(sinPhi) - (Eccentricity * Math.Atanh(Eccentricity * sinPhi)));
            double xiPrime = Math.Atan2(t, Math.Cos(lambda));
            double etaPrime = Math.Atanh(Math.Sin(lambda) / Math.Sqrt(1.0 + (t * t)));

            double xi = xiPrime;
            double eta = etaPrime;
            for (int j = 1; j <= Alpha.Length; j++)
            {
                xi += Alpha[j - 1] * Math.Sin(2 * j * xiPrime) * Math.Cosh(2 * j * etaPrime);
                eta += Alpha[j - 1] * Math.Cos(2 * j * xiPrime) * Math.Sinh(2 * j * etaPrime);
            }

            double easting = FalseEasting + (ScaleFactor * RectifyingRadius * eta);
            double northing = (zone.IsNorthernHemisphere ? 0.0 : FalseNorthingSouth) + (ScaleFactor * RectifyingRadius * xi);
            return new PositionUtm2D(new MetrePoint(easting, northing));
        }

        public static GeoEdgeUtm2D ToUtm(ref GeoEdge2D edge, UtmZoneRelative zone)
        {
            PositionUtm2D[] converted = new PositionUtm2D[edge.Count];
            for (int i = 0; i < converted.Length; i++)
            {
                Position2D position = edge[i];
                converted[i] = ToUtm(ref position, zone);
            }

            return new GeoEdgeUtm2D(converted);
        }

        public static Position2D ToGcs(ref PositionUtm2D position, UtmZoneRelative zone)
        {
            double northing = position.Value.Y - (zone.IsNorthernHemisphere ? 0.0 : FalseNorthingSouth);
            double xi = northing / (ScaleFactor * RectifyingRadius);
            double eta = (position.Value.X - FalseEasting) / (ScaleFactor * RectifyingRadius);

            double xiPrime = xi;
            double etaPrime = eta;
            for (int j = 1; j <= Beta.Length; j++)
            {
                xiPrime -= Beta[j - 1] * Math.Sin(2 * j * xi) * Math.Cosh(2 * j * eta);
                etaPrime -= Beta[j - 1] * Math.Cos(2 * j * xi) * Math.Sinh(2 * j * eta);
            }

            double chi = Math.Asin(Math.Sin(xiPrime) / Math.Cosh(etaPrime));
            double phi = chi;
            for (int j = 1; j <= Delta.Length; j++)
            {
                phi += Delta[j - 1] * Math.Sin(2 * j * chi);
            }

            double lambda = Math.Atan2(Math.Sinh(etaPrime), Math.Cos(xiPrime));
            return new Position2D(RadiansToDegrees(phi), NormalizeLongitude(zone.CentralMeridian + RadiansToDegrees(lambda)));
        }

        /// <summary>The same longitude in [-180, 180).</summary>
        internal static double NormalizeLongitude(double degrees)
        {
            double normalized = (degrees + 180.0) % 360.0;
            return (normalized < 0 ? normalized + 360.0 : normalized) - 180.0;
        }

        private static double DegreesToRadians(double degrees) => degrees * Math.PI / 180.0;

        private static double RadiansToDegrees(double radians) => radians * 180.0 / Math.PI;
    }
}
