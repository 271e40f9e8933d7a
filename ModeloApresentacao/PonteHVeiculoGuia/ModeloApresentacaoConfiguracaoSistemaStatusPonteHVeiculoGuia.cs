using Solribex.Apresentacao.Avalonia.Preview;
using System;
using Solribex.Apresentacao.Avalonia.Cards.Enums;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;

/// <summary>
/// System status: the GPS card follows the guidance vehicle's GPS connection, the tank card the PonteH controller's
/// connection; the machine has no autopilot, engine or conveyor link, so those cards stay not connected.
/// </summary>
public class ModeloApresentacaoConfiguracaoSistemaStatusPonteHVeiculoGuia : ModeloApresentacaoBase, IDisposable
{
    private readonly ModeloAplicacaoControladorPulverizacaoPonteH controlador;
    private VCardInfoBackgroundState estadoGps;
    private VCardInfoBackgroundState estadoTanque;

    public ModeloApresentacaoConfiguracaoSistemaStatusPonteHVeiculoGuia(ModeloAplicacaoControladorPulverizacaoPonteH controlador)
    {
        this.controlador = controlador;
        Ler();
    }

    public VCardInfoBackgroundState EstadoGps { get => estadoGps; private set => Set(ref estadoGps, value); }

    public VCardInfoBackgroundState EstadoTanque { get => estadoTanque; private set => Set(ref estadoTanque, value); }

    /// <summary>Follows the controller while the screen is shown; <see cref="Dispose"/> stops.</summary>
    public void Iniciar()
    {
        controlador.Atualizado -= AoAtualizar;
        controlador.Atualizado += AoAtualizar;
        Ler();
    }

    public void Dispose() => controlador.Atualizado -= AoAtualizar;

    private void AoAtualizar() => NaInterface(Ler);

    private void Ler()
    {
        EstadoGps = Estado(controlador.Veiculo.Controlador is not null);
        EstadoTanque = Estado(controlador.Controlador is not null);
    }

    private static VCardInfoBackgroundState Estado(bool conectado)
        => conectado ? VCardInfoBackgroundState.LigadoConectado : VCardInfoBackgroundState.DesligadoNaoConectado;
}
