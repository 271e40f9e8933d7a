using Solribex.Apresentacao.Avalonia.Preview;
using System;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Mathematics.Model.Dimensions.Speed;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;

/// <summary>
/// The guidance vehicle's GPS, live: each step of the vehicle gives a new reading, in the shape the screen binds
/// (ModeloAplicacaoControladorVeiculoGuia.Controlador.StatusControlador); no reading while the GPS is not connected.
/// </summary>
public class ModeloApresentacaoGpsInformacaoPonteHVeiculoGuia : ModeloApresentacaoBase, IDisposable
{
    private readonly ModeloAplicacaoControladorVeiculoGuia veiculo;
    private LeituraVeiculoGuia leitura = new(null);

    public ModeloApresentacaoGpsInformacaoPonteHVeiculoGuia(ModeloAplicacaoControladorVeiculoGuia veiculo)
    {
        this.veiculo = veiculo;
        Ler();
    }

    public LeituraVeiculoGuia ModeloAplicacaoControladorVeiculoGuia { get => leitura; private set => Set(ref leitura, value); }

    /// <summary>Follows the vehicle while the screen is shown; <see cref="Dispose"/> stops.</summary>
    public void Iniciar()
    {
        veiculo.Atualizado -= AoAtualizar;
        veiculo.Atualizado += AoAtualizar;
        Ler();
    }

    public void Dispose() => veiculo.Atualizado -= AoAtualizar;

    private void AoAtualizar() => NaInterface(Ler);

    private void Ler()
    {
        var status = veiculo.Controlador?.StatusControlador;
        ModeloAplicacaoControladorVeiculoGuia = new(status is null ? null : new LeituraControladorVeiculoGuia(new LeituraStatusVeiculoGuia(
            new PosicaoGps(Math.Round(status.Posicao.Latitude, 6), Math.Round(status.Posicao.Longitude, 6), Math.Round(status.Posicao.Altitude, 1)),
            Math.Round(status.Heading, 1),
            new KilometrePerHour(status.Velocidade),
            status.NumSatelites,
            status.PDop,
            status.Qualidade)));
    }
}

public sealed record LeituraVeiculoGuia(LeituraControladorVeiculoGuia? Controlador);

public sealed record LeituraControladorVeiculoGuia(LeituraStatusVeiculoGuia StatusControlador);

/// <summary>A GPS reading: position rounded to 6 decimals of degree and 0.1 m of altitude, heading (degrees) to 0.1.</summary>
public sealed record LeituraStatusVeiculoGuia(PosicaoGps Posicao, double Heading, KilometrePerHour Velocidade, int NumSatelites, float PDop, QualidadeGps Qualidade);
