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
    }

    public ModeloAplicacaoControladorPulverizacaoPonteH ModeloAplicacaoControladorPulverizacaoPonteH { get; }

    /// <summary>Each time the screen is shown: a fresh edit copy of the stored parameters, so what was left unsaved is dropped.</summary>
    public override void Abrir(object? parametro) => ModeloAplicacaoControladorPulverizacaoPonteH.EditarParametros();

    public void Salvar() => ModeloAplicacaoControladorPulverizacaoPonteH.SalvarParametrosEditaveis();
}
