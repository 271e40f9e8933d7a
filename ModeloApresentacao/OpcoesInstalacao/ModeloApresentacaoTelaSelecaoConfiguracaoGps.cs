using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.OpcoesInstalacao;

/// <summary>
/// Another version's menu GPS: Informação da Antena opens the GPS information; Deslocamento Antena, Deslocamento
/// Vertical and Configuração da Antena have no screen that this program opens.
/// </summary>
public class ModeloApresentacaoTelaSelecaoConfiguracaoGps : ModeloApresentacaoBase
{
    public InformacaoHeader InformacaoHeader { get; } = new();

    public SynchronizedCommand BtnConfigDeslocamentoAntenaGps { get; } = ComandoSemTela();

    public SynchronizedCommand BtnConfigDeslocamentoImplementoY { get; } = ComandoSemTela();

    public SynchronizedCommand BtnConfigAntenaGps { get; } = ComandoSemTela();

    public SynchronizedCommand BtnInformacaoDoGps { get; } = ComandoAbrir<ModeloApresentacaoGpsInformacaoPonteHVeiculoGuia>();
}
