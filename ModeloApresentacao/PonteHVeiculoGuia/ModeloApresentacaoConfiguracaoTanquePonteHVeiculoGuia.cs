using System;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;

/// <summary>The PonteH module's tank: the tank fill of the session's PonteH controller.</summary>
public class ModeloApresentacaoConfiguracaoTanquePonteHVeiculoGuia : ModeloApresentacaoConfiguracaoTanque
{
    private readonly ModeloAplicacaoControladorPulverizacaoPonteH controlador;

    public ModeloApresentacaoConfiguracaoTanquePonteHVeiculoGuia(Dispositivo dispositivo, ModeloAplicacaoControladorPulverizacaoPonteH controlador)
        : base(dispositivo)
    {
        this.controlador = controlador;
        Atualizar();
    }

    /// <summary>Reads the controller's tank again: the level falls while spraying.</summary>
    public void Atualizar() => Abrir(Tuple.Create(controlador.TipoControlador, (float)controlador.Parametros.NivelTanque));
}
