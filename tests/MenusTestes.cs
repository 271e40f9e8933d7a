/*
 * Menu navigation tests from the home screen. Each test opens a fresh window, follows buttons by
 * their text and checks the screen type placed in the window's content. The tests also check that
 * some menu entries are shown but disabled, and that Voltar returns one level at a time.
 */
using Avalonia.Headless.XUnit;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasMenus;
using Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;
using Xunit;

namespace Sprayer.Tests;

public class MenusTestes
{
    [AvaloniaFact]
    public void MenuConfiguracao()
    {
        var janela = Inicio.Abrir();
        Inicio.Clicar(janela, "Configurar");

        // Manutenção is present but disabled; Botao finds it without asserting it is enabled,
        // unlike Clicar.
        Assert.False(Inicio.Botao(janela, "Manutenção").IsEffectivelyEnabled);
        Inicio.Clicar(janela, "Operação");
        Assert.IsType<ApresentacaoTelaSelecaoMenuOperacao>(janela.Content);
        Inicio.Clicar(janela, "Voltar");
        Inicio.Clicar(janela, "Instalação");
        Assert.IsType<ApresentacaoTelaSelecaoMenuInstalacao>(janela.Content);
        Inicio.Clicar(janela, "Voltar");
        // Two Voltars are needed: one leaves Instalação, the next leaves the Configurar menu.
        Inicio.Clicar(janela, "Voltar");
        Assert.IsType<ApresentacaoTelaInicialSprayer>(janela.Content);
    }

    [AvaloniaFact]
    public void MenuOperacaoAbreDoses()
    {
        var janela = Inicio.Abrir();
        Inicio.Clicar(janela, "Configurar");
        Inicio.Clicar(janela, "Operação");

        Inicio.Clicar(janela, "Doses");

        Assert.IsType<ApresentacaoDoseTaxaFixa>(janela.Content);
    }

    [AvaloniaFact]
    public void MenuInstalacao()
    {
        var janela = Inicio.Abrir();
        Inicio.Clicar(janela, "Configurar");
        Inicio.Clicar(janela, "Instalação");

        // Each of these buttons must exist exactly once and be visible, since Botao uses Single,
        // but none is enabled.
        foreach (var semTela in new[] { "Seções", "Barra de luz", "Aplicativo" }) Assert.False(Inicio.Botao(janela, semTela).IsEffectivelyEnabled);
        Inicio.Clicar(janela, "Tanque");
        Assert.IsType<ApresentacaoConfiguracaoCapacidadeTanque>(janela.Content);
        Inicio.Clicar(janela, "Voltar");
        Inicio.Clicar(janela, "Veículo");
        Assert.IsType<ApresentacaoVeiculoConfiguracaoBicosPonteHVeiculoGuia>(janela.Content);
    }

    [AvaloniaFact]
    public void MenuGps()
    {
        var janela = Inicio.Abrir();
        Inicio.Clicar(janela, "Configurar");
        Inicio.Clicar(janela, "Instalação");

        Inicio.Clicar(janela, "GPS");

        Assert.IsType<ApresentacaoTelaSelecaoMenuGps>(janela.Content);
        Assert.False(Inicio.Botao(janela, "Deslocamento da antena").IsEffectivelyEnabled);
        Inicio.Clicar(janela, "Informação da Antena");
        ((ApresentacaoGPSInformacaoPonteHVeiculoGuia)janela.Content!).ModeloApresentacao.ComandoVoltar.Execute(null);
        // The command was run directly rather than clicked, so the window is processed here before
        // the next click looks for buttons.
        Inicio.Processar(janela);
        Inicio.Clicar(janela, "Voltar");
        Assert.IsType<ApresentacaoTelaSelecaoMenuInstalacao>(janela.Content);
    }

    [AvaloniaFact]
    public void MenuRelatorioMostraOTrabalho()
    {
        var janela = Inicio.Abrir();

        Inicio.Clicar(janela, "Relatorio");

        Assert.IsType<ApresentacaoTelaSelecaoMenuRelatorio>(janela.Content);
        // The current job's name must appear as a whole visible text on the report menu.
        Assert.Contains(Inicio.Resolver<TarefaDiaria>().TrabalhoAtual.Nome, Inicio.Textos(janela));
    }
}
