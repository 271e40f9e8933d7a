using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;

/// <summary>Nozzle flow at 3 bar of the PonteH controller, edited on a copy and stored by Alterar.</summary>
public class ModeloApresentacaoVeiculoConfiguracaoBicosPonteHVeiculoGuia : ModeloApresentacaoBase
{
    public ModeloApresentacaoVeiculoConfiguracaoBicosPonteHVeiculoGuia(ModeloAplicacaoControladorPulverizacaoPonteH controlador)
    {
        ModeloAplicacaoControladorPulverizacaoPonteH = controlador;
        controlador.EditarParametros();
    }

    public ModeloAplicacaoControladorPulverizacaoPonteH ModeloAplicacaoControladorPulverizacaoPonteH { get; }

    public void AlterarVazaoDoBico() => ModeloAplicacaoControladorPulverizacaoPonteH.SalvarParametrosEditaveis();
}
