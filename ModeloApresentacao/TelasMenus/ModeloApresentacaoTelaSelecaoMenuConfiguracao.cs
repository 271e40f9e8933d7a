/*
 * Builds the configuration menu's three commands once, in the constructor: Operação and Instalação
 * are bound to their menu screens' models, and Manutenção comes from ComandoSemTela.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasMenus;

/// <summary>Menu Configuração: Operação, Instalação (with the sessions' controller types), Manutenção.</summary>
public class ModeloApresentacaoTelaSelecaoMenuConfiguracao : ModeloApresentacaoBase
{
    public ModeloApresentacaoTelaSelecaoMenuConfiguracao(Dispositivo dispositivo)
    {
        ComandoOperacao = ComandoAbrir<ModeloApresentacaoTelaSelecaoMenuOperacao>();
        // The controller types are passed as a function, and
        // ModeloApresentacaoTelaSelecaoMenuInstalacao's Abrir casts its parameter to
        // IdentidadeTipoControlador[].
        ComandoInstalacao = ComandoAbrir<ModeloApresentacaoTelaSelecaoMenuInstalacao>(() => dispositivo.TiposControlador);
        ComandoManutencao = ComandoSemTela();
    }

    public SynchronizedCommand ComandoOperacao { get; }

    public SynchronizedCommand ComandoInstalacao { get; }

    public SynchronizedCommand ComandoManutencao { get; }
}
