using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;

/// <summary>Fixed rate dose of the controller types it is opened with; the screen's result is the saved dose.</summary>
public class ModeloApresentacaoDoseTaxaFixa : ModeloApresentacaoBase
{
    private readonly Dispositivo dispositivo;
    private ModeloAplicacaoControladorPulverizacao[] controladores = [];
    private float? dose1;
    private float? doseSalva;

    public ModeloApresentacaoDoseTaxaFixa(Dispositivo dispositivo)
    {
        this.dispositivo = dispositivo;
        SalvarCommand = new SynchronizedCommand(Salvar);
    }

    /// <summary>The dose stored in the controller when the screen opened.</summary>
    public float Dose1Inicio { get; private set; }

    public float? Dose1
    {
        get => dose1;
        set => Set(ref dose1, value);
    }

    /// <summary>The view's "saved" popup, handed over by the view when Salvar is tapped, after the command runs: so it is run once the tap is over.</summary>
    public ICommand? ShowPopupSalvar { get; set; }

    public SynchronizedCommand SalvarCommand { get; }

    public override void Abrir(object? parametro)
    {
        controladores = dispositivo.Controladores((IdentidadeTipoControlador[])parametro!).ToArray();
        Dose1Inicio = controladores.FirstOrDefault()?.Parametros.Dose1 ?? 0;
        Dose1 = Dose1Inicio;
    }

    public override Task FuncaoVoltar()
    {
        Fechar(doseSalva);
        return Task.CompletedTask;
    }

    private void Salvar()
    {
        foreach (var controlador in controladores) controlador.Parametros.Dose1 = Dose1;
        doseSalva = Dose1;
        NaInterface(() => ShowPopupSalvar?.Execute(null));
    }
}
