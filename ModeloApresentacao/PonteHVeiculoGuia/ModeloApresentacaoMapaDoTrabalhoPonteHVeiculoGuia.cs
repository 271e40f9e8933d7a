using Solribex.Apresentacao.Avalonia.Preview;
using System;
using System.Linq;
using Avalonia.Media;
using Solribex.Apresentacao.Mapa3DLight.Avalonia;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloPulverizacao.Sensores;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;

/// <summary>
/// The PonteH controller's work on the map, live: the work's recorded points coloured as the legend says (within 5% of
/// the nearest of the three doses: that dose's colour; within 10%: orange; else red), flow, area and product used,
/// and the three doses; zoom and centre.
/// </summary>
public class ModeloApresentacaoMapaDoTrabalhoPonteHVeiculoGuia : ModeloApresentacaoBase, IDisposable
{
    private static readonly Color[] CoresDasDoses = [Color.Parse("#A6CE38"), Color.Parse("#27CEB2"), Color.Parse("#518014")];
    private static readonly Color CorErro5 = Color.Parse("#FFA401");
    private static readonly Color CorErro10 = Color.Parse("#E20613");

    private readonly ModeloAplicacaoControladorPulverizacaoPonteH controlador;
    private LeituraPulverizacao leitura;
    private IMapa? mapa;

    public ModeloApresentacaoMapaDoTrabalhoPonteHVeiculoGuia(ModeloAplicacaoControladorPulverizacaoPonteH controlador)
    {
        this.controlador = controlador;
        leitura = Leitura();
        ComandoCentralizar = new SynchronizedCommand(() => Mapa?.Centralizar());
        ComandoAproximarZoom = new SynchronizedCommand(() => Mapa?.AproximarZoom());
        ComandoAfastarZoom = new SynchronizedCommand(() => Mapa?.AfastarZoom());
    }

    /// <summary>The controller's last reading, in the shape the screen binds; replaced at each step.</summary>
    public LeituraPulverizacao ModeloAplicacaoControladorPulverizacaoPonteH { get => leitura; private set => Set(ref leitura, value); }

    /// <summary>The map of the screen, given by its map control.</summary>
    public IMapa? Mapa
    {
        get => mapa;
        set
        {
            mapa = value;
            Desenhar();
        }
    }

    public SynchronizedCommand ComandoCentralizar { get; }

    public SynchronizedCommand ComandoAproximarZoom { get; }

    public SynchronizedCommand ComandoAfastarZoom { get; }

    /// <summary>The view hands over the monitor of the devices working per application; the map does not use it.</summary>
    public void SetMonitorDispositivos(MonitorDispositivos monitorDispositivos)
    {
    }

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
        ModeloAplicacaoControladorPulverizacaoPonteH = Leitura();
        Desenhar();
    }

    private LeituraPulverizacao Leitura() => new(controlador.Sensores, controlador.Indicadores, controlador.Parametros.Copiar());

    private void Desenhar()
    {
        var pontos = controlador.Trabalho?.Pontos ?? [];
        Mapa?.Desenhar(pontos.Select(p => new PontoDoMapa(p.Latitude, p.Longitude, Cor(p.Dose))).ToList());
    }

    private Color Cor(float dose)
    {
        var parametros = controlador.Parametros;
        float?[] doses = [parametros.Dose1, parametros.Dose2, parametros.Dose3];
        var (erro, indice) = doses.Select((d, i) => (Erro: d is > 0 ? Math.Abs(dose - d.Value) / d.Value : float.MaxValue, i)).Min();
        return erro <= 0.05f ? CoresDasDoses[indice] : erro <= 0.10f ? CorErro5 : CorErro10;
    }
}

/// <summary>A reading of the controller: applied flow and speed, the work's area and product, and the parameters (doses).</summary>
public sealed record LeituraPulverizacao(SensoresPulverizacao Sensores, IndicadoresPulverizacao Indicadores, ParametrosPulverizacao Parametros);
