// Stand-in for the maker's work records (ModuloCapacidade.Trabalhos): a work's identity and what was recorded into it.
using System;
using System.Collections.Generic;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarme;

namespace Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

public sealed record IdentidadeTrabalho(Guid Id);

/// <summary>A recorded position: decimal degrees, the dose applied there and the dose asked for (L/ha), and the vehicle's distance error between lines (cm).</summary>
public sealed record PontoTrabalho(double Latitude, double Longitude, float Dose, float DoseTeorica, float ErroEntreLinhas)
{
    /// <summary>How far the applied dose is from the dose asked for (%).</summary>
    public float ErroDose => DoseTeorica > 0 ? (Dose - DoseTeorica) / DoseTeorica * 100 : 0;
}

/// <summary>A work and what the controller added up into it. Written on the controller's timer thread; read from any thread.</summary>
public class Trabalho
{
    private readonly object trava = new();
    private readonly List<PontoTrabalho> pontos = new();
    private readonly List<ApontamentoAlarme> alarmes = new();

    public Trabalho(string nome)
    {
        Nome = nome;
    }

    public IdentidadeTrabalho Identidade { get; } = new(Guid.NewGuid());

    public string Nome { get; }

    /// <summary>Area sprayed (ha).</summary>
    public double Area { get; private set; }

    /// <summary>Distance run while spraying (km).</summary>
    public double Distancia { get; private set; }

    /// <summary>Time spent spraying.</summary>
    public TimeSpan TempoTrabalhado { get; private set; }

    /// <summary>Product applied (L).</summary>
    public double ProdutoUtilizado { get; private set; }

    /// <summary>Product the doses asked for over the area sprayed (L).</summary>
    public double ProdutoTeorico { get; private set; }

    /// <summary>How far the real dose is from the dose asked for (%).</summary>
    public double ErroDose
    {
        get
        {
            lock (trava)
            {
                return ProdutoTeorico > 0 ? (ProdutoUtilizado - ProdutoTeorico) / ProdutoTeorico * 100 : 0;
            }
        }
    }

    /// <summary>Distance over time worked (km/h).</summary>
    public double VelocidadeMedia
    {
        get
        {
            lock (trava)
            {
                return TempoTrabalhado > TimeSpan.Zero ? Distancia / TempoTrabalhado.TotalHours : 0;
            }
        }
    }

    /// <summary>Product applied over area sprayed (L/ha).</summary>
    public double DoseReal
    {
        get
        {
            lock (trava)
            {
                return Area > 0 ? ProdutoUtilizado / Area : 0;
            }
        }
    }

    /// <summary>A copy of the recorded positions, oldest first.</summary>
    public IReadOnlyList<PontoTrabalho> Pontos
    {
        get
        {
            lock (trava)
            {
                return pontos.ToArray();
            }
        }
    }

    /// <summary>A copy of the recorded alarms, oldest first.</summary>
    public IReadOnlyList<ApontamentoAlarme> Alarmes
    {
        get
        {
            lock (trava)
            {
                return alarmes.ToArray();
            }
        }
    }

    internal void Acumular(double area, double distancia, TimeSpan tempo, double produto, double produtoTeorico)
    {
        lock (trava)
        {
            ProdutoTeorico += produtoTeorico;
            Area += area;
            Distancia += distancia;
            TempoTrabalhado += tempo;
            ProdutoUtilizado += produto;
        }
    }

    internal void Registrar(PontoTrabalho ponto)
    {
        lock (trava)
        {
            pontos.Add(ponto);
        }
    }

    internal void Registrar(ApontamentoAlarme alarme)
    {
        lock (trava)
        {
            alarmes.Add(alarme);
        }
    }
}
