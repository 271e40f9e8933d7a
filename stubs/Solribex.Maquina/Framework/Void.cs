// Stand-in for the maker's framework type Solribex.Framework.Type.Void: "no parameter" / "no result".
namespace Solribex.Framework.Type;

public sealed class Void
{
    private Void()
    {
    }
}
