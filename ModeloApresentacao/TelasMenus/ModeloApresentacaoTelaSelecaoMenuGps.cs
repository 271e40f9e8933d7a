using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasMenus;

/// <summary>Menu GPS: Informação da Antena opens the GPS information; Deslocamento Antena has no screen in this code.</summary>
public class ModeloApresentacaoTelaSelecaoMenuGps : ModeloApresentacaoBase
{
    public ModeloApresentacaoTelaSelecaoMenuGps()
    {
        ComandoInformacaoAntena = ComandoAbrir<ModeloApresentacaoGpsInformacaoPonteHVeiculoGuia>();
        ComandoDeslocamentoAntena = ComandoSemTela();
    }

    public SynchronizedCommand ComandoInformacaoAntena { get; }

    public SynchronizedCommand ComandoDeslocamentoAntena { get; }
}
