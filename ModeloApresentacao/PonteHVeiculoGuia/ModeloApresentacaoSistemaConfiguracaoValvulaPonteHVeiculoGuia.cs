using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;

/// <summary>
/// The regulating valve's parameters (currents, error level, calibrated return, pulses per litre, product, simulated
/// speed), edited on the controller's edit copy and stored by Salvar; the controller then runs on them.
/// </summary>
public class ModeloApresentacaoSistemaConfiguracaoValvulaPonteHVeiculoGuia : ModeloApresentacaoBase
{
    public ModeloApresentacaoSistemaConfiguracaoValvulaPonteHVeiculoGuia(ModeloAplicacaoControladorPulverizacaoPonteH controlador)
    {
        ModeloAplicacaoControladorPulverizacaoPonteH = controlador;
        controlador.EditarParametros();
    }

    public ModeloAplicacaoControladorPulverizacaoPonteH ModeloAplicacaoControladorPulverizacaoPonteH { get; }

    public void Salvar() => ModeloAplicacaoControladorPulverizacaoPonteH.SalvarParametrosEditaveis();
}
