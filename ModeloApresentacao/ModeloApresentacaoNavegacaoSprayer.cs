using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Media;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Mapa3DLight.Avalonia;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer;

/// <summary>
/// A navigation screen: the live figures of a spraying controller and the map of the work's recorded points.
/// Start/stop, section and section cut go through the commands it is given (the selector's).
/// </summary>
public abstract class ModeloApresentacaoNavegacaoSprayer : ModeloApresentacaoBase, IDisposable
{
    private ModeloAplicacaoControladorPulverizacao? controlador;
    private SynchronizedCommand? comandoAlterarStatus;
    private SynchronizedCommand? comandoAlteraStatusSecao;
    private SynchronizedCommand? comandoAlterarCorteSecao;
    private IMapa? mapa;
    private string? titulo;
    private double areaPercorrida;
    private double doseReal;
    private float doseTeorica;
    private float nivelTanque;
    private string tempoTrabalhado = "00:00:00";
    private float velocidade;
    private bool pulverizando;
    private bool corteSecao;
    private IReadOnlyList<SecaoNavegacao> secoes = Array.Empty<SecaoNavegacao>();
    private int pontosDesenhados = -1;

    protected ModeloApresentacaoNavegacaoSprayer()
    {
        ComandoTanque = ComandoAbrir<ModeloApresentacaoConfiguracaoTanque>(
            () => Tuple.Create(controlador!.TipoControlador, NivelTanque));
    }

    /// <summary>The session's name, shown in the header.</summary>
    public string? Titulo { get => titulo; set => Set(ref titulo, value); }

    public SynchronizedCommand? ComandoAlterarStatus { get => comandoAlterarStatus; set => Set(ref comandoAlterarStatus, value); }

    /// <summary>Its parameter is the section's index.</summary>
    public SynchronizedCommand? ComandoAlteraStatusSecao { get => comandoAlteraStatusSecao; set => Set(ref comandoAlteraStatusSecao, value); }

    public SynchronizedCommand? ComandoAlterarCorteSecao { get => comandoAlterarCorteSecao; set => Set(ref comandoAlterarCorteSecao, value); }

    /// <summary>Opens the tank fill with the controller type and the current level.</summary>
    public SynchronizedCommand ComandoTanque { get; }

    /// <summary>The map control, handed over by the view.</summary>
    public IMapa? Mapa
    {
        get => mapa;
        set
        {
            mapa = value;
            pontosDesenhados = -1;
            DesenharMapa();
        }
    }

    /// <summary>Area sprayed in the current work (ha).</summary>
    public double AreaPercorrida { get => areaPercorrida; private set => Set(ref areaPercorrida, value); }

    /// <summary>Product applied over area sprayed in the current work (L/ha).</summary>
    public double DoseReal { get => doseReal; private set => Set(ref doseReal, value); }

    /// <summary>The dose asked for (L/ha).</summary>
    public float DoseTeorica { get => doseTeorica; private set => Set(ref doseTeorica, value); }

    /// <summary>Product in the tank (L).</summary>
    public float NivelTanque { get => nivelTanque; private set => Set(ref nivelTanque, value); }

    /// <summary>Time spent spraying in the current work, hh:mm:ss.</summary>
    public string TempoTrabalhado { get => tempoTrabalhado; private set => Set(ref tempoTrabalhado, value); }

    /// <summary>Speed (km/h).</summary>
    public float Velocidade { get => velocidade; private set => Set(ref velocidade, value); }

    public bool Pulverizando { get => pulverizando; private set => Set(ref pulverizando, value); }

    public bool CorteSecao { get => corteSecao; private set => Set(ref corteSecao, value); }

    public IReadOnlyList<SecaoNavegacao> Secoes { get => secoes; private set => Set(ref secoes, value); }

    /// <summary>Follows the controller's updates until <see cref="Dispose"/>.</summary>
    protected void Acompanhar(ModeloAplicacaoControladorPulverizacao novo)
    {
        Dispose();
        controlador = novo;
        controlador.Atualizado += AoAtualizar;
        Atualizar();
    }

    /// <summary>Stops following the controller.</summary>
    public void Dispose()
    {
        if (controlador != null) controlador.Atualizado -= AoAtualizar;
    }

    private void AoAtualizar() => NaInterface(Atualizar);

    private void Atualizar()
    {
        if (controlador == null) return;
        Trabalho? trabalho = controlador.Trabalho;
        AreaPercorrida = trabalho?.Area ?? 0;
        DoseReal = trabalho?.DoseReal ?? 0;
        DoseTeorica = controlador.DoseTeorica;
        NivelTanque = (float)controlador.Parametros.NivelTanque;
        TimeSpan tempo = trabalho?.TempoTrabalhado ?? TimeSpan.Zero;
        TempoTrabalhado = $"{(int)tempo.TotalHours:00}:{tempo.Minutes:00}:{tempo.Seconds:00}";
        Velocidade = controlador.Sensores.Velocidade;
        Pulverizando = controlador.Pulverizando;
        CorteSecao = controlador.CorteSecao;
        var abertas = controlador.Secoes;
        if (!abertas.SequenceEqual(Secoes.Select(s => s.Aberta)))
        {
            Secoes = abertas.Select((aberta, indice) => new SecaoNavegacao(indice, aberta)).ToArray();
        }

        DesenharMapa();
    }

    /// <summary>Draws the work's points, each coloured by its dose against the dose asked for at that point.</summary>
    private void DesenharMapa()
    {
        IReadOnlyList<PontoTrabalho> pontos = controlador?.Trabalho?.Pontos ?? Array.Empty<PontoTrabalho>();
        if (mapa == null || pontos.Count == pontosDesenhados) return;
        pontosDesenhados = pontos.Count;
        mapa.Desenhar(pontos.Select(p => new PontoDoMapa(p.Latitude, p.Longitude, Cor(p.Dose, p.DoseTeorica))).ToArray());
    }

    private static Color Cor(float dose, float teorica)
    {
        if (teorica <= 0 || Math.Abs(dose - teorica) <= teorica * 0.1f) return Color.Parse("#FF76FD9E");
        return dose < teorica ? Color.Parse("#FFFCBB64") : Color.Parse("#FFFF575D");
    }
}

/// <summary>A section of the boom: its index (from 0) and whether it is open.</summary>
public sealed record SecaoNavegacao(int Indice, bool Aberta)
{
    public int Numero => Indice + 1;
}

/// <summary>A navigation screen opened by a selector: the selector's commands, its session's controller.</summary>
public abstract class ModeloApresentacaoNavegacaoSprayerDoSeletor : ModeloApresentacaoNavegacaoSprayer
{
    public override void Abrir(object? parametro)
    {
        var seletor = (ModeloApresentacaoConfiguracaoPulverizacao)parametro!;
        Titulo = seletor.Sessao.Nome;
        ComandoAlterarStatus = seletor.ComandoAlteraStatus;
        ComandoAlteraStatusSecao = seletor.ComandoAlteraStatusSecao;
        ComandoAlterarCorteSecao = seletor.ComandoAlterarCorteSecao;
        Acompanhar(seletor.ModeloAplicacaoControladorPulv);
    }
}

/// <summary>PonteH with guidance, 2D: hosted by the PonteH guidance selector, which assigns its commands.</summary>
public class ModeloApresentacaoNavegacaoSprayer2DPonteHVeiculoGuia : ModeloApresentacaoNavegacaoSprayer
{
    public ModeloApresentacaoNavegacaoSprayer2DPonteHVeiculoGuia(ModeloAplicacaoControladorPulverizacaoPonteH controlador)
    {
        Controlador = controlador;
    }

    public ModeloAplicacaoControladorPulverizacaoPonteH Controlador { get; }

    /// <summary>Follows the controller while the screen is shown (the selector switches it in and out).</summary>
    public void Ativar() => Acompanhar(Controlador);
}

public class ModeloApresentacaoNavegacaoSprayer3DPonteHVeiculoGuia : ModeloApresentacaoNavegacaoSprayerDoSeletor
{
}

public class ModeloApresentacaoNavegacaoSprayer2DTransistorVeiculoGuia : ModeloApresentacaoNavegacaoSprayerDoSeletor
{
}

public class ModeloApresentacaoNavegacaoSprayer3DTransistorVeiculoGuia : ModeloApresentacaoNavegacaoSprayerDoSeletor
{
}
