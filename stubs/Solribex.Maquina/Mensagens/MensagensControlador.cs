// Stand-in for the maker's controller messages: the machine status and the message to the PonteH spraying controller (the valve screen's parameter and result types), and the monitor of the devices working per application.
namespace Solribex.Maquina.Controladores.Mensagens
{
    public sealed class MensagemStatusMaquina
    {
    }

    public sealed class MensagemParaControladorPulverizacaoPonteH
    {
    }
}

namespace Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao
{
    public sealed class MonitorDispositivos
    {
    }
}
