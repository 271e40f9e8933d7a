using System;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;

/// <summary>The PonteH module's tank: the tank fill of the session's PonteH controller.</summary>
public class ModeloApresentacaoConfiguracaoTanquePonteHVeiculoGuia : ModeloApresentacaoConfiguracaoTanque, IDisposable
{
    private readonly ModeloAplicacaoControladorPulverizacaoPonteH controlador;

    public ModeloApresentacaoConfiguracaoTanquePonteHVeiculoGuia(Dispositivo dispositivo, ModeloAplicacaoControladorPulverizacaoPonteH controlador)
        : base(dispositivo)
    {
        this.controlador = controlador;
        Ler();
    }

    /// <summary>Reads the controller's tank and follows it until <see cref="Dispose"/>: the level falls while spraying.</summary>
    public void Atualizar()
    {
        Dispose();
        controlador.Atualizado += AoAtualizar;
        Ler();
    }

    /// <summary>Stops following the controller.</summary>
    public void Dispose() => controlador.Atualizado -= AoAtualizar;

    private void AoAtualizar() => NaInterface(Ler);

    private void Ler() => Abrir(Tuple.Create(controlador.TipoControlador, (float)controlador.Parametros.NivelTanque));
}
