using System;
using System.Threading.Tasks;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer;

/// <summary>
/// The configuration of a session without guidance: opened with the session, it connects its controller and shows
/// the controller's state and the spraying indicators; Voltar disconnects it.
/// </summary>
public abstract class ModeloApresentacaoConfiguracaoSprayerVeiculoNenhum : ModeloApresentacaoBase, IDisposable
{
    private ModeloAplicacaoControladorPulverizacao? controlador;
    private string? nomeSessao;
    private bool conectado;
    private bool pulverizando;
    private double areaPercorrida;
    private double produtoAplicado;
    private float vazao;
    private float nivelTanque;

    protected ModeloApresentacaoConfiguracaoSprayerVeiculoNenhum()
    {
        ComandoAlterarStatus = new SynchronizedCommand(() => controlador!.AlterarStatus(), () => Conectado);
    }

    public string? NomeSessao { get => nomeSessao; private set => Set(ref nomeSessao, value); }

    public bool Conectado { get => conectado; private set => Set(ref conectado, value); }

    public bool Pulverizando { get => pulverizando; private set => Set(ref pulverizando, value); }

    /// <summary>The controller's state in words.</summary>
    public string Estado => !Conectado ? "Desconectado" : Pulverizando ? "Pulverizando" : "Conectado";

    /// <summary>Area sprayed in the current work (ha).</summary>
    public double AreaPercorrida { get => areaPercorrida; private set => Set(ref areaPercorrida, value); }

    /// <summary>Product applied in the current work (L).</summary>
    public double ProdutoAplicado { get => produtoAplicado; private set => Set(ref produtoAplicado, value); }

    /// <summary>Applied flow (L/min).</summary>
    public float Vazao { get => vazao; private set => Set(ref vazao, value); }

    /// <summary>Product in the tank (L).</summary>
    public float NivelTanque { get => nivelTanque; private set => Set(ref nivelTanque, value); }

    /// <summary>Starts or stops spraying.</summary>
    public SynchronizedCommand ComandoAlterarStatus { get; }

    public override void Abrir(object? parametro)
    {
        var sessao = (SessaoDoDispositivo)parametro!;
        NomeSessao = sessao.Nome;
        controlador = sessao.ControladorPulverizacao;
        controlador.Atualizado += AoAtualizar;
        controlador.Conectar();
        Atualizar();
    }

    /// <summary>Disconnects the controller and returns to the controller choice.</summary>
    public override Task FuncaoVoltar()
    {
        controlador?.Desconectar();
        return base.FuncaoVoltar();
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
        Conectado = controlador.Controlador != null;
        Pulverizando = controlador.Pulverizando;
        OnPropertyChanged(nameof(Estado));
        var indicadores = controlador.Indicadores;
        AreaPercorrida = indicadores.AreaPercorridaHectare;
        ProdutoAplicado = indicadores.QuantidadeProdutoGasto;
        Vazao = controlador.Sensores.VazaoLitrosPorMin;
        NivelTanque = (float)controlador.Parametros.NivelTanque;
        ComandoAlterarStatus.RaiseCanExecuteChanged();
    }
}

public class ModeloApresentacaoConfiguracaoSprayerPonteHVeiculoNenhum : ModeloApresentacaoConfiguracaoSprayerVeiculoNenhum
{
}

public class ModeloApresentacaoConfiguracaoSprayerTransistorVeiculoNenhum : ModeloApresentacaoConfiguracaoSprayerVeiculoNenhum
{
}
