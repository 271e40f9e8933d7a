/*
 * UI tests for the general configuration screens: tank capacity with its alarm level, dose, and
 * nozzle flow. Each test starts the program in a headless window, walks the menus by button text,
 * types values straight into the numeric boxes and clicks Salvar. It then checks three things: the
 * values reached the spray controllers of the resolved Dispositivo, the save popup opened, and
 * whether Salvar is enabled. The helpers all go through Inicio, which runs the dispatcher after
 * each click so that each assertion sees the updated screen.
 */
using System.Linq;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericNullTextBoxes;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo;
using Xunit;

namespace Sprayer.Tests;

public class ConfiguracaoTestes
{
    /// <summary>
    /// Walks home → Configurar → Instalação → Tanque in a fresh window; each Abrir first
    /// disconnects the controllers from the previous start.
    /// </summary>
    private static Window AbrirTanque()
    {
        var janela = Inicio.Abrir();
        Inicio.Clicar(janela, "Configurar");
        Inicio.Clicar(janela, "Instalação");
        Inicio.Clicar(janela, "Tanque");
        return janela;
    }

    private static Window AbrirDose()
    {
        var janela = Inicio.Abrir();
        Inicio.Clicar(janela, "Configurar");
        Inicio.Clicar(janela, "Operação");
        Inicio.Clicar(janela, "Doses");
        return janela;
    }

    /// <summary>
    /// Sets the number on the box instead of typing keys, then processes the window so bindings and
    /// Salvar's enabled state are updated before the next check.
    /// </summary>
    private static void Digitar(Window janela, string caixa, float? valor)
    {
        Inicio.Controle<FloatNumericNullTextBox>(janela, caixa).ValorNumerico = valor;
        Inicio.Processar(janela);
    }

    /// <summary>
    /// IsEffectivelyEnabled also turns false when a parent is disabled, not only the button itself.
    /// </summary>
    private static bool PodeSalvar(Window janela) => Inicio.Controle<Button>(janela, "SaveButton").IsEffectivelyEnabled;

    [AvaloniaFact]
    public void CapacidadeDoTanqueSalvaNoControladorEAbreOPopup()
    {
        var janela = AbrirTanque();
        // Every session's controller is collected, because a tank save is expected to reach all of
        // them, as checked below.
        var controladores = Inicio.Resolver<Dispositivo>().Sessoes.Select(s => s.ControladorPulverizacao).ToList();
        Assert.Equal(controladores[0].Parametros.CapacidadeTanque, Inicio.Controle<FloatNumericNullTextBox>(janela, "TextBox1").ValorNumerico);

        Digitar(janela, "TextBox1", 3000);
        Digitar(janela, "TextBox2", 250);
        Inicio.Clicar(janela, "Salvar");

        // Both values must land in every session, e.g. (3000, 250) for each controller.
        Assert.All(controladores, c => Assert.Equal((3000f, 250f), (c.Parametros.CapacidadeTanque, c.Parametros.LitrosNivelAlarme)));
        Assert.True(Inicio.Aberto(janela, "SalvarPopUp"));
        Inicio.Clicar(janela, "Fechar");
        // After a save and closing the popup, Salvar stays disabled until a value differs again,
        // as 3100 does here.
        Assert.False(PodeSalvar(janela));
        Digitar(janela, "TextBox1", 3100);
        Assert.True(PodeSalvar(janela));
    }

    [AvaloniaFact]
    public void DoseSalvaNoControladorEEOResultadoDaTela()
    {
        var janela = AbrirDose();
        // Doses are checked only on the first session's controller.
        var controlador = Inicio.Resolver<Dispositivo>().Sessoes[0].ControladorPulverizacao;
        Assert.Equal(controlador.Parametros.Dose1, Inicio.Controle<FloatNumericNullTextBox>(janela, "textBox1").ValorNumerico);

        Digitar(janela, "textBox1", 120);
        Inicio.Clicar(janela, "Salvar");

        Assert.Equal(120f, controlador.Parametros.Dose1);
        Assert.True(Inicio.Aberto(janela, "SalvarPopUp"));
        Inicio.Clicar(janela, "Fechar");
        Assert.False(PodeSalvar(janela));
        Digitar(janela, "textBox1", 100);
        Assert.True(PodeSalvar(janela));

        // Opens the dose screen as a navigation whose result is read after Voltar; it is expected
        // to be the last saved dose, 90 here.
        var resultado = Navegador.Atual.Abrir(typeof(ModeloApresentacaoDoseTaxaFixa), Inicio.Resolver<Dispositivo>().TiposControlador);
        Inicio.Processar(janela);
        Digitar(janela, "textBox1", 90);
        Inicio.Clicar(janela, "Salvar");
        Inicio.Clicar(janela, "Fechar");
        Inicio.Clicar(janela, "Voltar");
        Assert.Equal(90f, resultado.Result);
    }

    [AvaloniaFact]
    public void RegrasDeSalvar_TanqueEDose()
    {
        var janela = AbrirTanque();
        Digitar(janela, "TextBox1", 2000);
        // The test expects 2000, 150 and an empty box to keep Salvar disabled and 2500 to enable
        // it.
        Assert.False(PodeSalvar(janela));
        Digitar(janela, "TextBox1", 150);
        Assert.False(PodeSalvar(janela));
        Digitar(janela, "TextBox1", null);
        Assert.False(PodeSalvar(janela));
        Digitar(janela, "TextBox1", 2500);
        Assert.True(PodeSalvar(janela));

        // With every session's capacity and alarm level set to 0, reopening Tanque and typing 2500
        // and 100 is expected to leave Salvar disabled.
        foreach (var c in Inicio.Resolver<Dispositivo>().Sessoes) (c.ControladorPulverizacao.Parametros.CapacidadeTanque, c.ControladorPulverizacao.Parametros.LitrosNivelAlarme) = (0, 0);
        Inicio.Clicar(janela, "Voltar");
        Inicio.Clicar(janela, "Tanque");
        Digitar(janela, "TextBox1", 2500);
        Digitar(janela, "TextBox2", 100);
        Assert.False(PodeSalvar(janela));

        janela = AbrirDose();
        Digitar(janela, "textBox1", 100);
        Assert.False(PodeSalvar(janela));
        // Doses of 100 and 0 keep Salvar disabled; 110 enables it.
        Digitar(janela, "textBox1", 0);
        Assert.False(PodeSalvar(janela));
        Digitar(janela, "textBox1", 110);
        Assert.True(PodeSalvar(janela));

        // Clearing Dose1 on every session and reopening Doses is expected to keep Salvar disabled
        // for 110.
        foreach (var c in Inicio.Resolver<Dispositivo>().Sessoes) c.ControladorPulverizacao.Parametros.Dose1 = null;
        Inicio.Clicar(janela, "Voltar");
        Inicio.Clicar(janela, "Doses");
        Digitar(janela, "textBox1", 110);
        Assert.False(PodeSalvar(janela));
    }

    [AvaloniaFact]
    public void VazaoDoBicoAlteradaEGuardada()
    {
        var janela = Inicio.Abrir();
        Inicio.Clicar(janela, "Configurar");
        Inicio.Clicar(janela, "Instalação");
        Inicio.Clicar(janela, "Veículo");
        // Veículo opens a DuvidaPopUp first, which must be closed before the box below can be
        // typed in.
        Assert.True(Inicio.Aberto(janela, "DuvidaPopUp"));
        Inicio.Clicar(janela, "Fechar");

        Inicio.Controle<VTextBoxWithLabel>(janela, "textBox1").VText = "2.5";
        Inicio.Processar(janela);
        Inicio.Clicar(janela, "Salvar");
        Assert.True(Inicio.Aberto(janela, "AlterarPopUp"));
        Inicio.Clicar(janela, "Sim");

        // The saved flow is read from the PonteH controller resolved from the container, not from
        // a session.
        Assert.Equal(2.5f, Inicio.Resolver<ModeloAplicacaoControladorPulverizacaoPonteH>().Parametros.VazaoDoBico3BAR);
        Assert.False(Inicio.Aberto(janela, "AlterarPopUp"));
    }
}
