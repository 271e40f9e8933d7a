using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasMenus;

/// <summary>Menu Operação: Doses (fixed rate dose) and Alarmes (alarm list of the current work).</summary>
public class ModeloApresentacaoTelaSelecaoMenuOperacao : ModeloApresentacaoBase
{
    public ModeloApresentacaoTelaSelecaoMenuOperacao(Dispositivo dispositivo, TarefaDiaria tarefaDiaria)
    {
        EventoExecutarAdicionarFerramentaDoses = ComandoAbrir<ModeloApresentacaoDoseTaxaFixa>(() => dispositivo.TiposControlador);
        EventoExecutarAdicionarFerramentaAlarmes = ComandoAbrir<ModeloApresentacaoListaDeAlarmes>(() => tarefaDiaria.TrabalhoAtual.Identidade);
    }

    public SynchronizedCommand EventoExecutarAdicionarFerramentaDoses { get; }

    public SynchronizedCommand EventoExecutarAdicionarFerramentaAlarmes { get; }

    public SynchronizedCommand EventoExecutarVoltar => ComandoVoltar;
}
