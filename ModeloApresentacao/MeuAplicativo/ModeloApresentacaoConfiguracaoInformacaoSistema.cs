/*
 * Holds the daily task's serial number for a system information screen to bind to.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Configuracao.MeuAplicativo;

/// <summary>Another version's system information: the terminal's serial number, from the registry.</summary>
public class ModeloApresentacaoConfiguracaoInformacaoSistema : ModeloApresentacaoBase
{
    public ModeloApresentacaoConfiguracaoInformacaoSistema(TarefaDiaria tarefaDiaria)
    {
        // The number is read once here, so later changes in the daily task are not shown by this
        // instance.
        NumeroSerieDispositivo = tarefaDiaria.NumeroDeSerie;
    }

    public string NumeroSerieDispositivo { get; }
}
