using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;

/// <summary>Nozzle flow at 3 bar of the PonteH controller, edited on a copy and stored by Alterar.</summary>
public class ModeloApresentacaoVeiculoConfiguracaoBicosPonteHVeiculoGuia : ModeloApresentacaoBase
{
    public ModeloApresentacaoVeiculoConfiguracaoBicosPonteHVeiculoGuia(ModeloAplicacaoControladorPulverizacaoPonteH controlador)
    {
        ModeloAplicacaoControladorPulverizacaoPonteH = controlador;
    }

    public ModeloAplicacaoControladorPulverizacaoPonteH ModeloAplicacaoControladorPulverizacaoPonteH { get; }

    /// <summary>Each time the screen is shown: a fresh edit copy of the stored parameters, so what was left unsaved is dropped.</summary>
    public override void Abrir(object? parametro) => ModeloAplicacaoControladorPulverizacaoPonteH.EditarParametros();

    public void AlterarVazaoDoBico() => ModeloAplicacaoControladorPulverizacaoPonteH.SalvarParametrosEditaveis();
}
