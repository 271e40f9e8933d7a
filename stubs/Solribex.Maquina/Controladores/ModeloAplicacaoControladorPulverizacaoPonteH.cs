// Stand-in for the maker's spraying controller application models (PonteH and Transistor drivers): the simulated controller of a session.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloPulverizacao.Alarmes;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloPulverizacao.Sensores;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarme;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarmeResumido;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;

/// <summary>
/// A spraying controller. Once connected, a timer steps the simulation: the vehicle moves at the simulated speed;
/// while spraying with open sections the flow is dose x speed x open width / 600, the tank empties by it, and area,
/// distance, time, product and positions add up into the current work.
/// </summary>
public abstract class ModeloAplicacaoControladorPulverizacao
{
    /// <summary>Timer period (ms).</summary>
    public const int IntervaloTemporizador = 200;

    private const double MetrosEntrePontos = 5;

    private readonly object trava = new();
    private readonly Stopwatch relogio = new();
    private Timer? temporizador;
    private TimeSpan ultimoTique;
    private int tiqueEmCurso;
    private bool[] secoes = Array.Empty<bool>();
    private bool alarmeVazaoAtivo;
    private double metrosDesdeUltimoPonto;

    protected ModeloAplicacaoControladorPulverizacao(IdentidadeTipoControlador tipo, ModeloAplicacaoControladorVeiculoGuia? veiculo)
    {
        TipoControlador = tipo;
        ParametrosEditavel = Parametros.Copiar();
        Veiculo = veiculo ?? new ModeloAplicacaoControladorVeiculoGuia();
        Veiculo.Acoplar(this);
        AjustarSecoes();
    }

    public IdentidadeTipoControlador TipoControlador { get; }

    /// <summary>The parameters the screens save, kept in memory for the run.</summary>
    public ParametrosPulverizacao Parametros { get; } = new();

    /// <summary>The copy of the parameters that the editing screens change; <see cref="SalvarParametrosEditaveis"/> stores it.</summary>
    public ParametrosPulverizacao ParametrosEditavel { get; }

    /// <summary>Starts an edit: the editable copy takes the stored nozzle and valve parameters, and tells its readers.</summary>
    public void EditarParametros()
    {
        CopiarEditaveis(Parametros, ParametrosEditavel);
        ParametrosEditavel.Recarregado();
    }

    /// <summary>Stores the edited nozzle and valve parameters.</summary>
    public void SalvarParametrosEditaveis() => CopiarEditaveis(ParametrosEditavel, Parametros);

    private static void CopiarEditaveis(ParametrosPulverizacao de, ParametrosPulverizacao para)
    {
        para.VazaoDoBico3BAR = de.VazaoDoBico3BAR;
        para.CorrenteMinimaValvula = de.CorrenteMinimaValvula;
        para.CorrenteMaximaValvula = de.CorrenteMaximaValvula;
        para.NivelErroDesligamentoValvula = de.NivelErroDesligamentoValvula;
        para.RetornoCalibrado = de.RetornoCalibrado;
        para.PulsosPorLitro = de.PulsosPorLitro;
        para.NomeDoProduto = de.NomeDoProduto;
        para.VelocidadeDeSimulacao = de.VelocidadeDeSimulacao;
    }

    /// <summary>The vehicle that carries the boom: the session's guidance vehicle, or one of its own when the session has none.</summary>
    public ModeloAplicacaoControladorVeiculoGuia Veiculo { get; }

    /// <summary>The work the totals, positions and alarms are added to; null adds them nowhere.</summary>
    public Trabalho? Trabalho { get; set; }

    /// <summary>The connection; null until connected.</summary>
    public Controlador? Controlador { get; private set; }

    public bool Pulverizando { get; private set; }

    public bool CorteSecao { get; private set; }

    /// <summary>Open (true) or shut, one per section; a copy.</summary>
    public bool[] Secoes
    {
        get
        {
            lock (trava)
            {
                AjustarSecoes();
                return (bool[])secoes.Clone();
            }
        }
    }

    /// <summary>The dose asked for (L/ha): Dose1, else 0.</summary>
    public float DoseTeorica => Parametros.Dose1 ?? 0;

    /// <summary>The last reading: applied flow and speed.</summary>
    public SensoresPulverizacao Sensores { get; private set; } = new(0, 0);

    /// <summary>The current work's area and product used.</summary>
    public IndicadoresPulverizacao Indicadores => new(Trabalho?.Area ?? 0, Trabalho?.ProdutoUtilizado ?? 0);

    /// <summary>Raised after each step and each command (steps on the timer's thread).</summary>
    public event Action? Atualizado;

    public event Action<ApontamentoAlarmeAlterada<SensoresPulverizacao>>? AlarmeAlterado;

    public event Action<ApontamentoAlarmeResumidoAlterada<SensoresPulverizacao>>? AlarmeResumidoAlterado;

    /// <summary>Connects the controller (and its vehicle) and, unless told otherwise, starts the timer that steps it.</summary>
    public void Conectar(bool comTemporizador = true)
    {
        lock (trava)
        {
            if (Controlador is not null)
            {
                return;
            }

            Controlador = new Controlador(DateTime.Now);
            alarmeVazaoAtivo = false;
            metrosDesdeUltimoPonto = MetrosEntrePontos;
        }

        Veiculo.Conectar();
        if (comTemporizador)
        {
            relogio.Restart();
            ultimoTique = TimeSpan.Zero;
            temporizador = new Timer(_ => Tique(), null, IntervaloTemporizador, IntervaloTemporizador);
        }

        Atualizado?.Invoke();
    }

    /// <summary>Stops the timer, stops spraying and drops the connection.</summary>
    public void Desconectar()
    {
        temporizador?.Dispose();
        temporizador = null;
        lock (trava)
        {
            Controlador = null;
            Pulverizando = false;
            Sensores = new SensoresPulverizacao(0, 0);
        }

        Veiculo.Desconectar();
        Atualizado?.Invoke();
    }

    /// <summary>Starts or stops spraying (only while connected).</summary>
    public void AlterarStatus()
    {
        lock (trava)
        {
            if (Controlador is null)
            {
                return;
            }

            Pulverizando = !Pulverizando;
        }

        Atualizado?.Invoke();
    }

    /// <summary>Opens or shuts section <paramref name="indice"/> (from 0).</summary>
    public void AlterarSecao(int indice)
    {
        lock (trava)
        {
            AjustarSecoes();
            if (indice < 0 || indice >= secoes.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(indice));
            }

            secoes[indice] = !secoes[indice];
        }

        Atualizado?.Invoke();
    }

    /// <summary>Shuts all sections, or lets them open again as they were.</summary>
    public void AlterarCorteSecao()
    {
        lock (trava)
        {
            CorteSecao = !CorteSecao;
        }

        Atualizado?.Invoke();
    }

    /// <summary>Adds <paramref name="litros"/> to the tank, up to its capacity; null fills it. Returns whether the tank is now full.</summary>
    public bool Abastecer(float? litros)
    {
        bool cheio;
        lock (trava)
        {
            double capacidade = Parametros.CapacidadeTanque;
            Parametros.NivelTanque = litros is null
                ? capacidade
                : Math.Min(capacidade, Parametros.NivelTanque + Math.Max(0, litros.Value));
            cheio = Parametros.NivelTanque >= capacidade;
        }

        Atualizado?.Invoke();
        return cheio;
    }

    /// <summary>One simulation step of <paramref name="decorrido"/> (the timer calls it with the time since its last call).</summary>
    public void Avancar(TimeSpan decorrido)
    {
        if (Controlador is null || decorrido <= TimeSpan.Zero)
        {
            return;
        }

        Veiculo.Avancar(decorrido);
        var alarmes = new List<(ApontamentoAlarme Alarme, SensoresPulverizacao Sensores)>();
        lock (trava)
        {
            Controlador? controlador = Controlador;
            if (controlador is null)
            {
                return;
            }

            controlador.Decorrido += decorrido;
            DateTime agora = controlador.Agora;
            AjustarSecoes();

            StatusVeiculoGuia? gps = Veiculo.Controlador?.StatusControlador;
            float velocidade = gps?.Velocidade ?? 0;
            int abertas = CorteSecao ? 0 : secoes.Count(s => s);
            float larguraAberta = secoes.Length == 0 ? 0 : Parametros.LarguraBarra * abertas / secoes.Length;
            bool aplicando = Pulverizando && abertas > 0;
            double minutos = decorrido.TotalMinutes;
            double horas = decorrido.TotalHours;

            // The valve cannot hold less than its minimum flow, and no more leaves the tank than is in it.
            float vazaoTeorica = aplicando ? DoseTeorica * velocidade * larguraAberta / 600 : 0;
            float vazaoPedida = aplicando ? Math.Max(vazaoTeorica, Parametros.VazaoMinimaLitrosPorMinuto) : 0;
            double nivelAnterior = Math.Min(Parametros.NivelTanque, Parametros.CapacidadeTanque);
            double litros = Math.Min(vazaoPedida * minutos, Math.Max(0, nivelAnterior));
            float vazao = (float)(litros / minutos);
            Parametros.NivelTanque = nivelAnterior - litros;
            Sensores = new SensoresPulverizacao(vazao, velocidade);

            if (Pulverizando)
            {
                double area = aplicando ? velocidade * larguraAberta * horas / 10 : 0;
                Trabalho?.Acumular(area, velocidade * horas, decorrido, litros, area * DoseTeorica);

                metrosDesdeUltimoPonto += velocidade * horas * 1000;
                if (gps is not null && metrosDesdeUltimoPonto >= MetrosEntrePontos)
                {
                    metrosDesdeUltimoPonto = 0;
                    float dose = velocidade > 0 && larguraAberta > 0 ? vazao * 600 / (velocidade * larguraAberta) : 0;
                    Trabalho?.Registrar(new PontoTrabalho(gps.Posicao.Latitude, gps.Posicao.Longitude, dose, DoseTeorica, gps.ErroEntreLinhas));
                }
            }

            if (nivelAnterior > Parametros.LitrosNivelAlarme && Parametros.NivelTanque <= Parametros.LitrosNivelAlarme)
            {
                alarmes.Add((Registrar(FabricaIdentidadeAlarmePulverizacao.CapacidadeTanqueMinimaLitros, agora), Sensores));
            }

            bool vazaoBaixa = aplicando && vazaoTeorica < Parametros.VazaoMinimaLitrosPorMinuto;
            if (vazaoBaixa && !alarmeVazaoAtivo)
            {
                alarmes.Add((Registrar(FabricaIdentidadeAlarmePulverizacao.VazaoMinimaLitrosPorMinuto, agora), Sensores));
            }

            alarmeVazaoAtivo = vazaoBaixa;
        }

        foreach (var (alarme, sensores) in alarmes)
        {
            AlarmeAlterado?.Invoke(new ApontamentoAlarmeAlterada<SensoresPulverizacao>(alarme, sensores));
            AlarmeResumidoAlterado?.Invoke(new ApontamentoAlarmeResumidoAlterada<SensoresPulverizacao>(
                new ApontamentoAlarmeResumido(new IdentidadeApontamentoAlarmeResumido(alarme.Identidade.IdentidadeAlarme), alarme.Momento),
                sensores));
        }

        Atualizado?.Invoke();
    }

    private ApontamentoAlarme Registrar(IdentidadeAlarme identidade, DateTime momento)
    {
        var alarme = new ApontamentoAlarme(new IdentidadeApontamentoAlarme(identidade), momento);
        Trabalho?.Registrar(alarme);
        return alarme;
    }

    /// <summary>Keeps one entry per section as the parameter says; new sections start open.</summary>
    private void AjustarSecoes()
    {
        int quantidade = Math.Max(0, Parametros.QuantidadeSecoes);
        if (secoes.Length != quantidade)
        {
            int antigas = secoes.Length;
            Array.Resize(ref secoes, quantidade);
            for (int i = antigas; i < quantidade; i++)
            {
                secoes[i] = true;
            }
        }
    }

    private void Tique()
    {
        if (Interlocked.Exchange(ref tiqueEmCurso, 1) == 1)
        {
            return;
        }

        try
        {
            TimeSpan agora = relogio.Elapsed;
            TimeSpan decorrido = agora - ultimoTique;
            ultimoTique = agora;
            Avancar(decorrido);
        }
        finally
        {
            Interlocked.Exchange(ref tiqueEmCurso, 0);
        }
    }
}

public class ModeloAplicacaoControladorPulverizacaoPonteH : ModeloAplicacaoControladorPulverizacao
{
    public ModeloAplicacaoControladorPulverizacaoPonteH() : this(null)
    {
    }

    public ModeloAplicacaoControladorPulverizacaoPonteH(ModeloAplicacaoControladorVeiculoGuia? veiculo)
        : base(IdentidadeTipoControlador.PonteH, veiculo)
    {
    }
}

public class ModeloAplicacaoControladorPulverizacaoTransistor : ModeloAplicacaoControladorPulverizacao
{
    public ModeloAplicacaoControladorPulverizacaoTransistor() : this(null)
    {
    }

    public ModeloAplicacaoControladorPulverizacaoTransistor(ModeloAplicacaoControladorVeiculoGuia? veiculo)
        : base(IdentidadeTipoControlador.Transistor, veiculo)
    {
    }
}

/// <summary>The connection of a spraying controller: when it was made and the simulated time run since.</summary>
public class Controlador
{
    internal Controlador(DateTime conectadoEm)
    {
        ConectadoEm = conectadoEm;
    }

    public DateTime ConectadoEm { get; }

    public TimeSpan Decorrido { get; internal set; }

    /// <summary>The simulated clock: connection time plus time run.</summary>
    public DateTime Agora => ConectadoEm + Decorrido;
}

/// <summary>The current work's area (ha) and product used (L).</summary>
public sealed record IndicadoresPulverizacao(double AreaPercorridaHectare, double QuantidadeProdutoGasto);
