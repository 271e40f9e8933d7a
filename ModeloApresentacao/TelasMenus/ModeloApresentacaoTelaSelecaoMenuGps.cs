using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasMenus;

/// <summary>Menu GPS: Informação da Antena; Deslocamento Antena has no screen in this code.</summary>
public class ModeloApresentacaoTelaSelecaoMenuGps : ModeloApresentacaoBase
{
    public ModeloApresentacaoTelaSelecaoMenuGps()
    {
        ComandoInformacaoAntena = ComandoSemTela();
        ComandoDeslocamentoAntena = ComandoSemTela();
    }

    public SynchronizedCommand ComandoInformacaoAntena { get; }

    public SynchronizedCommand ComandoDeslocamentoAntena { get; }
}
