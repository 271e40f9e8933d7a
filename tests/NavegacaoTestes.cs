/*
 * Drives the spraying app's headless window through the session selector, the live navigation
 * screens, the tank refill screen and the no-guide configuration screen. After each click it
 * checks which screen is the window content and what text that screen shows. Escolher is the
 * shared path: it goes home, then to Navegar, then to the session name, and returns that session's
 * spraying controller so a test can advance simulated time and read its state. A connection shows
 * as the controller's Controlador being set while a session screen is open and null after Voltar.
 * One plain fact test drives the tank refill model's rules with no window.
 */
using System;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using Avalonia.VisualTree;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia3D;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoNenhum;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Resources;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TransistorVeiculoGuia;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TransistorVeiculoGuia3D;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Apresentacao.Mapa3DLight.Avalonia;
using Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo;
using Xunit;

namespace Sprayer.Tests;

public class NavegacaoTestes
{
    /// <summary>Home -> Navegar -> the session named; returns its controller.</summary>
    private static ModeloAplicacaoControladorPulverizacao Escolher(Window janela, string sessao)
    {
        // Each click is made by the button's visible label: Navegar opens the session selector,
        // and the session's own name then picks that session.
        Inicio.Clicar(janela, "Navegar");
        Inicio.Clicar(janela, sessao);
        Inicio.Processar(janela);
        // Single fails the test if no session, or more than one, carries that name, so session
        // names must stay unique for this lookup.
        return Inicio.Resolver<Dispositivo>().Sessoes.Single(s => s.Nome == sessao).ControladorPulverizacao;
    }

    [AvaloniaFact]
    public void EscolhaDoControladorListaAsSessoes()
    {
        var janela = Inicio.Abrir();
        Inicio.Clicar(janela, "Navegar");

        Assert.IsType<ApresentacaoOpcoesSeletorSprayer>(janela.Content);
        var textos = Inicio.Textos(janela);
        // Before any session is picked, the selector lists every session of the device by name.
        Assert.All(Inicio.Resolver<Dispositivo>().Sessoes, s => Assert.Contains(s.Nome, textos));
        Inicio.Clicar(janela, "Voltar");
        Assert.IsType<ApresentacaoTelaInicialSprayer>(janela.Content);
    }

    [AvaloniaTheory]
    [InlineData("Ponte H - Veículo guia 3D", typeof(ApresentacaoNavegacaoSprayer3DPonteHVeiculoGuia))]
    [InlineData("Transistor - Veículo guia", typeof(ApresentacaoNavegacaoSprayer2DTransistorVeiculoGuia))]
    [InlineData("Transistor - Veículo guia 3D", typeof(ApresentacaoNavegacaoSprayer3DTransistorVeiculoGuia))]
    public void SeletorConectaEAbreANavegacao(string sessao, Type navegacao)
    {
        var janela = Inicio.Abrir();
        var controlador = Escolher(janela, sessao);

        // Each session name leads to its own navigation screen type; the three rows cover the 3D
        // PonteH guide session and both Transistor guide sessions.
        Assert.IsType(navegacao, janela.Content);
        // Opening the screen connects the controller, so Controlador is set; after Voltar it is
        // null again, so leaving the screen disconnects.
        Assert.NotNull(controlador.Controlador);
        Assert.Contains(sessao, Inicio.Textos(janela));
        Inicio.Clicar(janela, "Voltar");
        Inicio.Processar(janela);
        Assert.IsType<ApresentacaoOpcoesSeletorSprayer>(janela.Content);
        Assert.Null(controlador.Controlador);
    }

    [AvaloniaFact]
    public void NavegacaoMostraAPulverizacaoAoVivo()
    {
        var janela = Inicio.Abrir();
        var controlador = Escolher(janela, "Transistor - Veículo guia 3D");
        var modelo = ((ApresentacaoNavegacaoSprayer3DTransistorVeiculoGuia)janela.Content!).ModeloApresentacao;

        // Iniciar starts spraying, 1 toggles the first section, and Corte turns section cut on;
        // the checks confirm spraying with cut active and section 0 closed before Corte is clicked
        // a second time.
        Inicio.Clicar(janela, "Iniciar");
        Inicio.Clicar(janela, "1");
        Inicio.Clicar(janela, "Corte");
        Assert.True(controlador.Pulverizando && controlador.CorteSecao);
        Assert.False(controlador.Secoes[0]);
        Inicio.Clicar(janela, "Corte");
        // Six hundred one-second steps make the ten minutes that the area and the 00:10: timer
        // expect; the window is processed once afterwards, so the screen reads the final state.
        for (int segundo = 0; segundo < 600; segundo++) controlador.Avancar(TimeSpan.FromSeconds(1));
        Inicio.Processar(janela);

        // 18 km/h for 10 min with 4 of 5 sections of 24 m open: 5.76 ha.
        Assert.InRange(modelo.AreaPercorrida, 5.76, 6);
        // Traced: 18 km/h over 600 s is 3000 m, and four fifths of a 24 m boom is 19.2 m of swath,
        // giving 57600 m², the 5.76 ha lower bound; the 6 ha cap leaves room for overshoot.
        Assert.True(modelo.NivelTanque < 2000 && modelo.DoseReal > 0 && modelo.Velocidade == 18);
        var textos = Inicio.Textos(janela);
        // The labels must show the model's own values, area to two decimals with ha and tank to
        // one decimal with L, so these formats must match the view's.
        Assert.Contains($"{modelo.AreaPercorrida:F2} ha", textos);
        Assert.Contains($"{modelo.NivelTanque:F1} L", textos);
        Assert.Contains(modelo.TempoTrabalhado, textos);
        Assert.StartsWith("00:10:", modelo.TempoTrabalhado);
        // Single requires exactly one map component on the screen; it holds one point per point
        // recorded in the controller's work, more than 100 after ten minutes.
        var mapa = Inicio.Tela(janela).GetVisualDescendants().OfType<Mapa3DLightComponent>().Single();
        Assert.Equal(controlador.Trabalho!.Pontos.Count, mapa.Pontos.Count);
        Assert.True(mapa.Pontos.Count > 100);
        Assert.Equal(Color.Parse("#FF76FD9E"), mapa.Pontos[0].Cor);

        // A new dose: earlier points keep the colour of the dose asked for where they were sprayed.
        controlador.Parametros.Dose1 = 30;
        // Two more seconds at the new dose add points, and point 0 keeps its colour, so a colour
        // is fixed when its point is recorded and is not worked out again from the current dose.
        controlador.Avancar(TimeSpan.FromSeconds(2));
        Inicio.Processar(janela);
        Assert.Equal(Color.Parse("#FF76FD9E"), mapa.Pontos[0].Cor);

        // Pausar stops spraying, Tanque opens the refill screen from navigation, and two Voltar
        // clicks go back through navigation to the selector.
        Inicio.Clicar(janela, "Pausar");
        Assert.False(controlador.Pulverizando);
        Inicio.Clicar(janela, "Tanque");
        Assert.IsType<ApresentacaoConfiguracaoTanque>(janela.Content);
        Inicio.Clicar(janela, "Voltar");
        Inicio.Clicar(janela, "Voltar");
        Inicio.Processar(janela);
        Assert.IsType<ApresentacaoOpcoesSeletorSprayer>(janela.Content);

        // The PonteH 2D screen, hosted by the module's selector, shows its session and asks the selector for screens.
        Inicio.Clicar(janela, "Ponte H - Veículo guia");
        // This screen is checked through ModuloPrincipalTestes.Mostrada rather than
        // janela.Content, because the selector hosts it.
        Assert.IsType<ApresentacaoNavegacaoSprayer2DPonteHVeiculoGuia>(ModuloPrincipalTestes.Mostrada(janela, "ScreenShown"));
        Assert.Contains("Ponte H - Veículo guia", Inicio.Textos(janela));
        // Commas become dots so that the dose label matches under cultures that write decimals
        // with a comma.
        Assert.Equal("100.0 L/ha", Inicio.Apos(janela, PulvRecurso.NavegacaoSprayer2DPonteHVeiculoGuiaDoseTeorica).Replace(',', '.'));
        Inicio.Clicar(janela, "Configurar");
        Inicio.Clicar(janela, "Navegacao");
        Inicio.Clicar(janela, "Voltar");
        // Configurar and then Navegacao pass through screens the selector provides, and one Voltar
        // lands back on the selector.
        Assert.IsType<ApresentacaoOpcoesSeletorSprayer>(janela.Content);
    }

    [AvaloniaFact]
    public void AbastecerOTanquePelaNavegacao()
    {
        var janela = Inicio.Abrir();
        var controlador = Escolher(janela, "Transistor - Veículo guia");
        // The level is set on the controller before Tanque is clicked, so the refill screen opens
        // showing 500.00.
        controlador.Parametros.NivelTanque = 500;
        Inicio.Clicar(janela, "Tanque");
        Assert.IsType<ApresentacaoConfiguracaoTanque>(janela.Content);
        Assert.Contains("500.00", Inicio.Textos(janela).Select(t => t.Replace(',', '.')));

        // The refill screen must hold exactly one text box, the amount to add.
        Inicio.Tela(janela).GetVisualDescendants().OfType<TextBox>().Single().Text = "300";
        Inicio.Clicar(janela, "Abastecer");
        // 500 + 300 = 800 L, and the adjust message is shown.
        Assert.Equal(800, controlador.Parametros.NivelTanque);
        Assert.Contains(Inicio.Textos(janela), t => t.Contains(PulvAplicativo.PopUpTanqueAjuste1));
        Inicio.Clicar(janela, "Fechar");
        // A refill clears the amount, so this click with no amount fills to the 2000 L full level
        // and shows the tank-full message.
        Inicio.Clicar(janela, "Abastecer");
        Assert.Equal(2000, controlador.Parametros.NivelTanque);
        Assert.Contains(Inicio.Textos(janela), t => t.Contains(PulvAplicativo.PopUpTanqueCompleto1));
    }

    [Fact]
    public void RegrasDoAbastecimento()
    {
        // A plain fact with no window: the tank model is built on a device made from
        // TarefaDiaria.ArquivoPadrao and driven directly.
        var dispositivo = new Dispositivo(TarefaDiaria.ArquivoPadrao);
        var controlador = dispositivo.Controlador(IdentidadeTipoControlador.Transistor);
        var modelo = new ModeloApresentacaoConfiguracaoTanque(dispositivo);
        controlador.Parametros.NivelTanque = 500;
        // Abrir takes the controller type and the starting level, which matches the 500 set on the
        // controller.
        modelo.Abrir(Tuple.Create(IdentidadeTipoControlador.Transistor, 500f));

        modelo.LitrosParaAdicionarNoTanque = 200;
        modelo.AbastecerTanque();
        Assert.Equal(700, modelo.NivelAtualTanque);
        // A refill resets the amount to add to null.
        Assert.Null(modelo.LitrosParaAdicionarNoTanque);

        modelo.LitrosParaAdicionarNoTanque = 5000;
        // 700 + 5000 would pass capacity, so the level is clamped to 2000.
        modelo.AbastecerTanque();
        Assert.Equal(2000, modelo.NivelAtualTanque);

        controlador.Parametros.NivelTanque = 100;
        modelo.Abrir(Tuple.Create(IdentidadeTipoControlador.Transistor, 100f));
        // At 100 L the low-tank flag is set; refilling with no amount goes to 2000 and clears the
        // flag.
        Assert.True(modelo.NivelBaixoTanque);
        modelo.AbastecerTanque();
        Assert.Equal(2000, modelo.NivelAtualTanque);
        Assert.False(modelo.NivelBaixoTanque);
    }

    [AvaloniaFact]
    public void ConfiguracaoSemGuiaConectaEPulveriza()
    {
        var janela = Inicio.Abrir();
        var controlador = Escolher(janela, "Ponte H - Sem guia");

        // The no-guide session opens its configuration screen, not a navigation screen, and it is
        // already connected.
        Assert.IsType<ApresentacaoConfiguracaoSprayerPonteHVeiculoNenhum>(janela.Content);
        Assert.Contains("Conectado", Inicio.Textos(janela));
        Inicio.Clicar(janela, "Iniciar");
        // After one simulated minute and processing, the status label and the product spent and
        // flow labels, each to one decimal, must match the controller's figures.
        controlador.Avancar(TimeSpan.FromMinutes(1));
        Inicio.Processar(janela);
        var textos = Inicio.Textos(janela);
        Assert.Contains("Pulverizando", textos);
        Assert.Contains($"{controlador.Indicadores.QuantidadeProdutoGasto:F1}", textos);
        Assert.Contains($"{controlador.Sensores.VazaoLitrosPorMin:F1}", textos);

        Inicio.Clicar(janela, "Voltar");
        Assert.Null(controlador.Controlador);
        Assert.IsType<ApresentacaoOpcoesSeletorSprayer>(janela.Content);
    }
}
