/*
 * UI tests for the PonteH Guia module reached from the home screen. AbrirModulo clicks Navegar and
 * the module's session and returns the window with the resolved PonteH controller;
 * ModuloPonteHTestes reuses it. Mostrada reads what a named ContentControl hosts, and the tests
 * use it to see which screen is shown and when the host is emptied. The tests cover the alarm
 * notification, the configuration menu and leaving the application, and refilling and configuring
 * the tank.
 */
using System.Linq;
using Avalonia.Controls;
using Avalonia.Controls.Notifications;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia.ModuloPrincipal;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericNullTextBoxes;
using Xunit;

namespace Sprayer.Tests;

/// <summary>The PonteH Guia module, reached from the home: Navegar, then its session.</summary>
public class ModuloPrincipalTestes
{
    /// <summary>
    /// The controller is resolved after the module opens, so it is the one the module's screens
    /// use.
    /// </summary>
    internal static (Window Janela, ModeloAplicacaoControladorPulverizacaoPonteH Controlador) AbrirModulo()
    {
        var janela = Inicio.Abrir();
        Inicio.Clicar(janela, "Navegar");
        Inicio.Clicar(janela, "Ponte H - Veículo guia");
        return (janela, Inicio.Resolver<ModeloAplicacaoControladorPulverizacaoPonteH>());
    }

    /// <summary>
    /// Returns null when the named host is empty, which the tests use to detect that a sub screen
    /// has closed.
    /// </summary>
    internal static object? Mostrada(Window janela, string nome) => Inicio.Controle<ContentControl>(janela, nome).Content;

    [AvaloniaFact]
    public void SeletorAbreANavegacaoEMostraOsAlarmes()
    {
        var (janela, controlador) = AbrirModulo();

        Assert.IsType<Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia.ModuloPrincipal.ApresentacaoSeletorSprayerPonteHVeiculoGuia>(janela.Content);
        Assert.IsType<ApresentacaoNavegacaoSprayer2DPonteHVeiculoGuia>(Mostrada(janela, "ScreenShown"));
        // The controller has its Controlador while the module is open, and loses it after Voltar,
        // as checked at the end.
        Assert.NotNull(controlador.Controlador);

        (controlador.Parametros.CapacidadeTanque, controlador.Parametros.LitrosNivelAlarme) = (300, 250);
        // With capacity 300 and alarm level 250, sixty one-second steps are expected to raise a
        // "Tanque!" notification card.
        Inicio.Clicar(janela, "Iniciar");
        for (var i = 0; i < 60; i++) controlador.Avancar(System.TimeSpan.FromSeconds(1));
        Inicio.Processar(janela);
        Assert.Contains(janela.GetVisualDescendants().OfType<NotificationCard>(), c => Inicio.Textos(c).Contains("Tanque!"));

        Inicio.Clicar(janela, "Voltar");
        Assert.IsType<ApresentacaoOpcoesSeletorSprayer>(janela.Content);
        Assert.Null(controlador.Controlador);
    }

    [AvaloniaFact]
    public void MenuDeConfiguracaoMostraAsTelasEVoltaAEscolha()
    {
        var (janela, _) = AbrirModulo();
        Inicio.Clicar(janela, "Configurar");
        Assert.IsType<ApresentacaoConfiguracaoSprayerPonteHVeiculoGuia>(Mostrada(janela, "ScreenShown"));

        Inicio.Clicar(janela, "Configuracao");
        Inicio.Clicar(janela, "Sistema");
        Inicio.Clicar(janela, "Válvula Reg.");
        Assert.IsType<ApresentacaoSistemaConfiguracaoValvulaPonteHVeiculoGuia>(Mostrada(janela, "ContentConfiguracao"));
        ((ApresentacaoSistemaConfiguracaoValvulaPonteHVeiculoGuia)Mostrada(janela, "ContentConfiguracao")!).ModeloApresentacao.ComandoVoltar.Execute(null);
        Inicio.Processar(janela);
        Assert.Null(Mostrada(janela, "ContentConfiguracao"));

        Inicio.Clicar(janela, "Voltar");
        Inicio.Clicar(janela, "Dados");
        Inicio.Clicar(janela, "Relatório");
        var relatorio = Assert.IsType<ApresentacaoRelatorio>(Mostrada(janela, "ContentConfiguracao"));
        relatorio.ModeloApresentacao.ComandoVoltar.Execute(null);
        Inicio.Processar(janela);
        Assert.Null(Mostrada(janela, "ContentConfiguracao"));

        // Selecionar aplicação asks first: Não keeps the configuration screen, Sim returns to the
        // application selector.
        Inicio.Clicar(janela, "Selecionar aplicação");
        Inicio.Clicar(janela, "Não");
        Assert.IsType<ApresentacaoConfiguracaoSprayerPonteHVeiculoGuia>(Mostrada(janela, "ScreenShown"));
        Inicio.Clicar(janela, "Selecionar aplicação");
        Inicio.Clicar(janela, "Sim");
        Assert.IsType<ApresentacaoOpcoesSeletorSprayer>(janela.Content);
    }

    [AvaloniaFact]
    public void TanqueDoModuloAbasteceEConfigura()
    {
        var (janela, controlador) = AbrirModulo();
        controlador.Parametros.NivelTanque = 1000;
        Inicio.Clicar(janela, "Tanque");
        Assert.IsType<ApresentacaoConfiguracaoTanquePonteHVeiculoGuia>(Mostrada(janela, "ContentConfiguracao"));

        // The tank screen has a single numeric box, which takes the amount to add.
        Inicio.Tela(janela).GetVisualDescendants().OfType<FloatNumericNullTextBox>().Single().ValorNumerico = 150;
        Inicio.Clicar(janela, "Abastecer");
        // Abastecer adds the amount to the level: 1000 + 150 = 1150, then a ParcialPopUp opens.
        Assert.Equal(1150, controlador.Parametros.NivelTanque);
        Assert.True(Inicio.Aberto(janela, "ParcialPopUp"));
        Inicio.Clicar(janela, "Fechar");

        // The level follows the controller while the tank is shown (its timer stopped, the test moves it).
        controlador.Desconectar();
        controlador.Conectar(false);
        controlador.AlterarStatus();
        controlador.Avancar(System.TimeSpan.FromSeconds(10));
        Inicio.Processar(janela);
        // The level shown is the controller's with two decimals and " L", e.g. "1150.00 L" before
        // the simulated use.
        Assert.Contains($"{controlador.Parametros.NivelTanque:F2} L", Inicio.Textos(janela));

        // A capacity typed and left with Voltar is dropped: Configurar shows the stored one again.
        Inicio.Clicar(janela, "Configurar");
        // The box is kept so that, after Voltar and Configurar, the same instance is read again
        // for the stored capacity.
        var capacidade = Inicio.Controle<FloatNumericNullTextBox>(janela, "TextBox1");
        capacidade.ValorNumerico = 2500;
        Inicio.Clicar(janela, "Voltar");
        Assert.IsType<ApresentacaoConfiguracaoTanquePonteHVeiculoGuia>(Mostrada(janela, "ContentConfiguracao"));
        Inicio.Clicar(janela, "Configurar");
        Assert.Equal(controlador.Parametros.CapacidadeTanque, capacidade.ValorNumerico);
    }
}
