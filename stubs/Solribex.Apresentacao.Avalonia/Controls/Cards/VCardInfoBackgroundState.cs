// Stand-in for the maker's VCardInfoBackgroundState enum: the state a VCardInfo card shows (off and not connected, on and connected, on with an alert).
namespace Solribex.Apresentacao.Avalonia.Cards.Enums;

public enum VCardInfoBackgroundState
{
    DesligadoNaoConectado,
    LigadoConectado,
    LigadoAlerta,
}
