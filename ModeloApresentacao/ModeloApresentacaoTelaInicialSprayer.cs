/*
 * Collects the home screen's texts from the daily task, the device and the entry assembly when the
 * model is built, and wires its buttons to the screens they open through the base class's command
 * helpers. Nothing is read again afterwards, so the texts stay as they were when the model was
 * made.
 */
using System.Reflection;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasMenus;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer;

/// <summary>Home screen: the current work, operator, vehicle, serial number and software version.</summary>
public class ModeloApresentacaoTelaInicialSprayer : ModeloApresentacaoBase
{
    public ModeloApresentacaoTelaInicialSprayer(TarefaDiaria tarefaDiaria, Dispositivo dispositivo)
    {
        // Set once in the constructor, so a session added later does not enable Navegar on this
        // instance.
        PodeNavegar = dispositivo.Sessoes.Count > 0;
        NomeDoTrabalho = tarefaDiaria.TrabalhoAtual.Nome;
        NomeOperador = tarefaDiaria.Operador;
        NomeVeiculo = tarefaDiaria.Veiculo;
        NumeroDeSerie = tarefaDiaria.NumeroDeSerie;
        VersaoDoSoftware = Assembly.GetEntryAssembly()?.GetName().Version?.ToString(3) ?? string.Empty;
        // These two buttons get a command with no screen behind it.
        AlterarTrabalhoCommand = ComandoSemTela();
        GerenciarCommand = ComandoSemTela();
        NavegarCommand = ComandoAbrir<ModeloApresentacaoOpcoesSeletorSprayer>();
        // The lambda reads TrabalhoAtual each time it is called, not when the home screen is
        // built.
        RelatorioCommand = ComandoAbrir<ModeloApresentacaoTelaSelecaoMenuRelatorio>(() => tarefaDiaria.TrabalhoAtual.Identidade);
        ConfigurarCommand = ComandoAbrir<ModeloApresentacaoTelaSelecaoMenuConfiguracao>();
    }

    public string Titulo => "Pulverização";

    public string NomeDoTrabalho { get; }

    public string NomeOperador { get; }

    public string NomeVeiculo { get; }

    public string NumeroDeSerie { get; }

    public string VersaoDoSoftware { get; }

    /// <summary>Navegar is enabled while a controller session exists.</summary>
    public bool PodeNavegar { get; }

    public SynchronizedCommand AlterarTrabalhoCommand { get; }

    public SynchronizedCommand GerenciarCommand { get; }

    public SynchronizedCommand NavegarCommand { get; }

    public SynchronizedCommand RelatorioCommand { get; }

    public SynchronizedCommand ConfigurarCommand { get; }
}
