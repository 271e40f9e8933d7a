/*
 * Checks that the GPS configuration selection menu and the operation selection menu, set as window
 * content by hand, lead to the PonteH guide-vehicle antenna information screen and system
 * information screen.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia;
using Xunit;

namespace Sprayer.Tests;

/// <summary>The menus of other versions, which nothing opens, open the program's screens of the same name.</summary>
public class OutrasVersoesTestes
{
    [AvaloniaFact]
    public void MenusDeOutraVersaoAbremAsTelasDoPrograma()
    {
        var janela = Inicio.Abrir();
        // Resolver supplies the menu screen; it is made the content and processed before its
        // button is clicked.
        janela.Content = Inicio.Resolver<Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.OpcaoInstalacao.ApresentacaoTelaSelecaoConfiguracaoGps>();
        Inicio.Processar(janela);
        Inicio.Clicar(janela, "Informação da Antena");
        Assert.IsType<ApresentacaoGPSInformacaoPonteHVeiculoGuia>(janela.Content);

        janela.Content = Inicio.Resolver<Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.OpcoesOperacao.ApresentacaoTelaSelecaoOperacao>();
        Inicio.Processar(janela);
        Inicio.Clicar(janela, "Informação");
        Assert.IsType<ApresentacaoSistemaInformacaoPonteHVeiculoGuia>(janela.Content);
    }
}
