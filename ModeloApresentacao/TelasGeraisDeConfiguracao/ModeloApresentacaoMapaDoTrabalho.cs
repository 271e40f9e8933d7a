using System.Linq;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.MensagensCapacidade.TrabalhoCapacidade;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Mapa3DLight.Avalonia;
using Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
using Solribex.Presentation.View;
using Avalonia.Media;
using CorDoMapa = Avalonia.Media.Color;
using Color = System.Drawing.Color;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;

/// <summary>
/// A work's map: its recorded points coloured by their distance error between lines against the legend limits, its
/// real dose, speed and dose error; the limits are edited and applied with Alterar legenda; zoom and centre.
/// </summary>
public class ModeloApresentacaoMapaDoTrabalho : ModeloApresentacaoBase
{
    private readonly TarefaDiaria tarefaDiaria;
    private Trabalho? trabalhoRegistrado;
    private IMapa? mapa;
    private float limiteInferior = 5;
    private float limiteSuperior = 10;
    private (float Inferior, float Superior) legenda = (5, 10);

    public ModeloApresentacaoMapaDoTrabalho(TarefaDiaria tarefaDiaria)
    {
        this.tarefaDiaria = tarefaDiaria;
        ComandoAlterarLegenda = new SynchronizedCommand(AlterarLegenda, () => PodeAlterarLegenda);
        ComandoZoomIn = new SynchronizedCommand(() => Mapa?.AproximarZoom());
        ComandoZoomOut = new SynchronizedCommand(() => Mapa?.AfastarZoom());
        ComandoCentralizarView = new SynchronizedCommand(() => Mapa?.Centralizar());
    }

    public TrabalhoCapacidade? Trabalho { get; private set; }

    public Color CorDeFundo => Color.FromArgb(0x16, 0x16, 0x16);

    /// <summary>The map control, handed over by the view; the points are drawn as soon as it arrives.</summary>
    public IMapa? Mapa
    {
        get => mapa;
        set
        {
            mapa = value;
            Desenhar();
        }
    }

    /// <summary>Distance error between lines (cm) up to which a point is drawn green.</summary>
    public float LimiteInferior
    {
        get => limiteInferior;
        set
        {
            if (Set(ref limiteInferior, value)) LegendaEditada();
        }
    }

    /// <summary>Distance error between lines (cm) up to which a point is drawn yellow; above it, red.</summary>
    public float LimiteSuperior
    {
        get => limiteSuperior;
        set
        {
            if (Set(ref limiteSuperior, value)) LegendaEditada();
        }
    }

    /// <summary>The edited limits differ from those applied and are in order.</summary>
    public bool PodeAlterarLegenda => LimiteInferior >= 0 && LimiteInferior < LimiteSuperior && (LimiteInferior, LimiteSuperior) != legenda;

    public SynchronizedCommand ComandoAlterarLegenda { get; }

    public SynchronizedCommand ComandoZoomIn { get; }

    public SynchronizedCommand ComandoZoomOut { get; }

    public SynchronizedCommand ComandoCentralizarView { get; }

    public override void Abrir(object? parametro)
    {
        trabalhoRegistrado = tarefaDiaria.Buscar((IdentidadeTrabalho)parametro!);
        Trabalho = trabalhoRegistrado is null ? null : new TrabalhoCapacidade(trabalhoRegistrado);
        OnPropertyChanged(nameof(Trabalho));
        Desenhar();
    }

    /// <summary>The colour of a point's distance error between lines (cm) under the applied legend, as the legend shows it.</summary>
    public CorDoMapa Cor(float erroEntreLinhas)
    {
        var erro = System.Math.Abs(erroEntreLinhas);
        return erro <= legenda.Inferior ? Colors.Green : erro <= legenda.Superior ? Colors.Yellow : Colors.Red;
    }

    private void AlterarLegenda()
    {
        legenda = (LimiteInferior, LimiteSuperior);
        LegendaEditada();
        Desenhar();
    }

    private void LegendaEditada()
    {
        OnPropertyChanged(nameof(PodeAlterarLegenda));
        ComandoAlterarLegenda.RaiseCanExecuteChanged();
    }

    private void Desenhar()
    {
        if (Mapa is null || trabalhoRegistrado is null) return;
        Mapa.Desenhar(trabalhoRegistrado.Pontos.Select(p => new PontoDoMapa(p.Latitude, p.Longitude, Cor(p.ErroEntreLinhas))).ToList());
    }
}
