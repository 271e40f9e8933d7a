using Solribex.Mathematics.Model.Dimensions.Area;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.Dimensions.Time;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.MensagensCapacidade.TrabalhoCapacidade;

/// <summary>A work as the report screens show it: its name and what was recorded into it, in units.</summary>
public sealed class TrabalhoCapacidade
{
    public TrabalhoCapacidade(Trabalho trabalho)
    {
        Identidade = trabalho.Identidade;
        Nome = trabalho.Nome;
        Dados = new DadosTrabalhoCapacidade(
            new Hectare(trabalho.Area),
            new Kilometre(trabalho.Distancia),
            new Second((float)trabalho.TempoTrabalhado.TotalSeconds),
            new KilometrePerHour((float)trabalho.VelocidadeMedia),
            (float)trabalho.ProdutoUtilizado,
            (float)trabalho.DoseReal,
            (float)trabalho.ErroDose);
    }

    public IdentidadeTrabalho Identidade { get; }

    public string Nome { get; }

    public DadosTrabalhoCapacidade Dados { get; }
}

/// <summary>Area, distance, time worked, average speed, product used (L), real dose (L/ha) and dose error (%).</summary>
public sealed record DadosTrabalhoCapacidade(
    Hectare Area,
    Kilometre Distancia,
    Second TempoTrabalhado,
    KilometrePerHour VelocidadeMedia,
    float ProdutoUtilizado,
    float DoseReal,
    float ErroDose)
{
    /// <summary>Average speed (km/h).</summary>
    public float Velocidade => VelocidadeMedia.Value;
}
