// Stand-in for the maker's Solribex.Mathematics dimensions: quantities with their unit (percent, hectare, metre, kilometre, arc degree, km/h, second).
namespace Solribex.Mathematics.Model.Dimensions
{
    public readonly record struct Percent(float Value);
}

namespace Solribex.Mathematics.Model.Dimensions.Area
{
    public readonly record struct Hectare(double Value);
}

namespace Solribex.Mathematics.Model.Dimensions.Length
{
    public readonly record struct Metre(double Value)
    {
        public static Metre operator +(Metre a, Metre b) => new(a.Value + b.Value);

        public static Metre operator /(Metre a, double divisor) => new(a.Value / divisor);
    }

    public readonly record struct Kilometre(double Value);
}

namespace Solribex.Mathematics.Model.Dimensions.PlaneAngle
{
    public readonly record struct ArcDegree(double Value);
}

namespace Solribex.Mathematics.Model.Dimensions.Speed
{
    public readonly record struct KilometrePerHour(float Value);
}

namespace Solribex.Mathematics.Model.Dimensions.Time
{
    public readonly record struct Second(float Value);
}
