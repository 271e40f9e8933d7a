/*
 * Offers one button that opens the current work's map, plus a header clock; a static property
 * builds an instance on the default daily task file for a designer.
 */
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.OpcoesDados;

/// <summary>Another version's menu Dados: Mapa opens the current work's map.</summary>
public class ModeloApresentacaoTelaSelecaoDados : ModeloApresentacaoBase
{
    public ModeloApresentacaoTelaSelecaoDados(TarefaDiaria tarefaDiaria)
    {
        // The identity is read when the lambda runs, so the map follows whatever work is current
        // then.
        ComandoMapaDoTrabalho = ComandoAbrir<ModeloApresentacaoMapaDoTrabalho>(() => tarefaDiaria.TrabalhoAtual.Identidade);
    }

    /// <summary>The designer's instance, on the registry's seed.</summary>
    public static ModeloApresentacaoTelaSelecaoDados Instancia => new(new TarefaDiaria(TarefaDiaria.ArquivoPadrao));

    /// <summary>
    /// Its timer runs only while a view listens.
    /// </summary>
    public InformacaoHeader InformacaoHeader { get; } = new();

    public SynchronizedCommand ComandoMapaDoTrabalho { get; }
}
