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
        SalvarCommand = new SynchronizedCommand(Salvar, () => Dose1 != Dose1Inicio);
    }

    /// <summary>The dose stored in the controller, which the Save rule compares with: Salvar can run only while the dose differs from it.</summary>
    public float Dose1Inicio { get; private set; }

    public float? Dose1
    {
        get => dose1;
        set
        {
            if (Set(ref dose1, value)) SalvarCommand.RaiseCanExecuteChanged();
        }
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
        Dose1Inicio = Dose1 ?? 0;
        NaInterface(() => ShowPopupSalvar?.Execute(null));
    }
}
