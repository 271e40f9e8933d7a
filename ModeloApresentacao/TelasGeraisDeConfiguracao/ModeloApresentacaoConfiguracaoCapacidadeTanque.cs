using System.Linq;
using System.Windows.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;

/// <summary>Tank capacity and alarm litres of the controller types it is opened with.</summary>
public class ModeloApresentacaoConfiguracaoCapacidadeTanque : ModeloApresentacaoBase
{
    private readonly Dispositivo dispositivo;
    private ModeloAplicacaoControladorPulverizacao[] controladores = [];
    private float? capacidadeDoTanque;
    private float? litrosNivelAlarme;

    public ModeloApresentacaoConfiguracaoCapacidadeTanque(Dispositivo dispositivo)
    {
        this.dispositivo = dispositivo;
        SalvarCommand = new SynchronizedCommand(Salvar, () => (CapacidadeDoTanque, LitrosNivelAlarme) != (CapacidadeDoTanqueAtual, LitrosNivelAlarmeAtual));
    }

    /// <summary>The values stored in the controller, which the Save rule compares with: Salvar can run only while a value differs from them.</summary>
    public float CapacidadeDoTanqueAtual { get; private set; }

    public float LitrosNivelAlarmeAtual { get; private set; }

    public float? CapacidadeDoTanque
    {
        get => capacidadeDoTanque;
        set
        {
            if (Set(ref capacidadeDoTanque, value)) SalvarCommand.RaiseCanExecuteChanged();
        }
    }

    public float? LitrosNivelAlarme
    {
        get => litrosNivelAlarme;
        set
        {
            if (Set(ref litrosNivelAlarme, value)) SalvarCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>The view's "saved" popup, handed over by the view when Salvar is tapped, after the command runs: so it is run once the tap is over.</summary>
    public ICommand? ShowPopupSalvar { get; set; }

    public SynchronizedCommand SalvarCommand { get; }

    public override void Abrir(object? parametro)
    {
        controladores = dispositivo.Controladores((IdentidadeTipoControlador[])parametro!).ToArray();
        Carregar();
    }

    private void Carregar()
    {
        CapacidadeDoTanqueAtual = controladores.FirstOrDefault()?.Parametros.CapacidadeTanque ?? 0;
        LitrosNivelAlarmeAtual = controladores.FirstOrDefault()?.Parametros.LitrosNivelAlarme ?? 0;
        CapacidadeDoTanque = CapacidadeDoTanqueAtual;
        LitrosNivelAlarme = LitrosNivelAlarmeAtual;
    }

    private void Salvar()
    {
        foreach (var controlador in controladores)
        {
            controlador.Parametros.CapacidadeTanque = CapacidadeDoTanque ?? 0;
            controlador.Parametros.LitrosNivelAlarme = LitrosNivelAlarme ?? 0;
        }
        Carregar();
        NaInterface(() => ShowPopupSalvar?.Execute(null));
    }
}
