// Stand-in for the maker's Solribex.Mathematics units: each quantity is its value in the unit its name gives.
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
