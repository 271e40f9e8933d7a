using System;
using System.Threading.Tasks;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;

/// <summary>Tank fill of the session's controller of the type it is opened with: capacity, level, low level.</summary>
public class ModeloApresentacaoConfiguracaoTanque : ModeloApresentacaoBase
{
    private readonly Dispositivo dispositivo;
    private ModeloAplicacaoControladorPulverizacao? controlador;
    private float nivelAtualTanque;
    private float? litrosParaAdicionarNoTanque;

    public ModeloApresentacaoConfiguracaoTanque(Dispositivo dispositivo)
    {
        this.dispositivo = dispositivo;
    }

    public float CapacidadeTotalTanque => controlador?.Parametros.CapacidadeTanque ?? 0;

    public float NivelAtualTanque
    {
        get => nivelAtualTanque;
        private set
        {
            if (Set(ref nivelAtualTanque, value)) OnPropertyChanged(nameof(NivelBaixoTanque));
        }
    }

    /// <summary>The level is at or under the alarm litres.</summary>
    public bool NivelBaixoTanque => controlador != null && NivelAtualTanque <= controlador.Parametros.LitrosNivelAlarme;

    /// <summary>Litres to add; empty fills the tank to capacity.</summary>
    public float? LitrosParaAdicionarNoTanque
    {
        get => litrosParaAdicionarNoTanque;
        set => Set(ref litrosParaAdicionarNoTanque, value);
    }

    public override void Abrir(object? parametro)
    {
        controlador = dispositivo.Controlador(((Tuple<IdentidadeTipoControlador, float>)parametro!).Item1);
        OnPropertyChanged(nameof(CapacidadeTotalTanque));
        NivelAtualTanque = (float)controlador.Parametros.NivelTanque;
    }

    /// <summary>Adds the typed litres up to capacity, or with the field empty fills to capacity.</summary>
    public Task AbastecerTanque()
    {
        controlador!.Abastecer(LitrosParaAdicionarNoTanque);
        NivelAtualTanque = (float)controlador.Parametros.NivelTanque;
        LitrosParaAdicionarNoTanque = null;
        return Task.CompletedTask;
    }
}
