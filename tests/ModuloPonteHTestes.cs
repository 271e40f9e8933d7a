/*
 * UI tests for the sub screens of the PonteH Guia module. Mostrar opens the module through
 * ModuloPrincipalTestes and reconnects its controller so the test drives the simulation with
 * Avancar. It then clicks down the configuration menu and returns the screen shown in the
 * ContentConfiguracao host. The tests change controller parameters or advance simulated time and
 * then read the visible texts. ClicarEm clicks controls found by name, and VoltarAConfiguracao
 * climbs back to the Configuracao menu between screens.
 */
using System;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.VisualTree;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Apresentacao.Mapa3DLight.Avalonia;
using Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Xunit;

namespace Sprayer.Tests;

/// <summary>The PonteH Guia module's sub screens, each reached by its button in the module's configuration menu.</summary>
public class ModuloPonteHTestes
{
    /// <summary>Opens the module, Configurar, then the menu's buttons given; the controller's timer is stopped, so the test moves the simulation.</summary>
    private static (Window Janela, T Tela, ModeloAplicacaoControladorPulverizacaoPonteH Controlador) Mostrar<T>(params string[] botoes) where T : Control
    {
        var (janela, controlador) = ModuloPrincipalTestes.AbrirModulo();
        // Desconectar comes first so the connection made when the module opened is stopped before
        // reconnecting.
        controlador.Desconectar();
        controlador.Conectar(false);
        Inicio.Clicar(janela, "Configurar");
        foreach (var botao in botoes) Inicio.Clicar(janela, botao);
        // Assert.IsType both checks the hosted screen's type and returns it typed, so the tuple
        // carries the screen.
        return (janela, Assert.IsType<T>(ModuloPrincipalTestes.Mostrada(janela, "ContentConfiguracao")), controlador);
    }

    /// <summary>
    /// Unlike ConfiguracaoTestes.Digitar this does not process the window; the click that follows
    /// does.
    /// </summary>
    private static void Digitar(Window janela, string caixa, string texto) => Inicio.Controle<VTextBoxWithLabel>(janela, caixa).VText = texto;

    /// <summary>
    /// Clicks any control at its centre; unlike Inicio.Clicar it needs no text match and does not
    /// assert that the control is enabled.
    /// </summary>
    private static void ClicarEm(Window janela, Control controle)
    {
        var centro = controle.TranslatePoint(new Point(controle.Bounds.Width / 2, controle.Bounds.Height / 2), janela)!.Value;
        janela.MouseDown(centro, MouseButton.Left);
        janela.MouseUp(centro, MouseButton.Left);
        Inicio.Processar(janela);
    }

    /// <summary>The sub screen's Voltar, the menu's Voltar, then Configuracao again.</summary>
    private static void VoltarAConfiguracao(Window janela)
    {
        ClicarEm(janela, Inicio.Controle<Button>(janela, "VoltarButton"));
        Inicio.Clicar(janela, "Voltar");
        Inicio.Clicar(janela, "Configuracao");
    }

    [AvaloniaFact]
    public void StatusSegueAConexaoDoGpsEDoControlador()
    {
        var (janela, _, controlador) = Mostrar<ApresentacaoConfiguracaoSistemaStatusPonteHVeiculoGuia>("Configuracao", "Sistema", "Status");
        // Counts whole texts equal to the word, so texts that only contain it are not counted; the
        // test expects 2 when connected and 5 after disconnecting.
        Assert.Equal(2, Inicio.Textos(janela).Count(t => t == "Conectado"));

        controlador.Desconectar();
        Inicio.Processar(janela);
        Assert.Equal(5, Inicio.Textos(janela).Count(t => t == "Desconectado"));
    }

    [AvaloniaFact]
    public void TresDosesSalvasNoControlador()
    {
        var (janela, _, controlador) = Mostrar<ApresentacaoDoseTaxaFixaPonteHVeiculoGuia>("Configuracao", "Dose");
        // The screen starts with 100 in the first dose and 0 in the second.
        Assert.Equal("100", Inicio.Controle<VTextBoxWithLabel>(janela, "textBox1").VText);
        Assert.Equal("0", Inicio.Controle<VTextBoxWithLabel>(janela, "textBox2").VText);

        Digitar(janela, "textBox2", "80.5");
        Digitar(janela, "textBox3", "60");
        Inicio.Clicar(janela, "Salvar");

        Assert.Contains("Sucesso!", Inicio.Textos(janela));
        // Dose1 was not typed, so its initial 100 is saved together with the two typed doses.
        Assert.Equal((100f, 80.5f, 60f), (controlador.Parametros.Dose1, controlador.Parametros.Dose2, controlador.Parametros.Dose3));
    }

    [AvaloniaFact]
    public void InformacaoDoGpsAoVivo()
    {
        var (janela, _, controlador) = Mostrar<ApresentacaoGPSInformacaoPonteHVeiculoGuia>("Configuracao", "GPS", "Informação");
        // The GPS status comes from the vehicle's controller and is re-read after advancing,
        // because the screen is compared with the new position.
        var gps = controlador.Veiculo.Controlador!.StatusControlador;
        var textos = Inicio.Textos(janela);
        // Apos takes the text right after the label, e.g. "18" as the starting simulated speed.
        Assert.Equal("18", Inicio.Apos(janela, "Velocidade (Km/h)"));
        Assert.Contains(gps.Qualidade.ToString(), textos);
        Assert.Contains(gps.Posicao.LatitudeArcMeasurement, textos);

        controlador.Parametros.VelocidadeDeSimulacao = 9;
        // One simulated minute at 9 km/h moves the GPS; latitude is compared rounded to 6 places
        // and heading to 1, using the same current-culture formatting as the screen.
        controlador.Avancar(TimeSpan.FromMinutes(1));
        Inicio.Processar(janela);
        gps = controlador.Veiculo.Controlador!.StatusControlador;
        textos = Inicio.Textos(janela);
        Assert.Equal("9", Inicio.Apos(janela, "Velocidade (Km/h)"));
        Assert.Contains(Math.Round(gps.Posicao.Latitude, 6).ToString(), textos);
        Assert.Contains(Math.Round(gps.Heading, 1).ToString(), textos);
    }

    [AvaloniaFact]
    public void ListaDeAlarmesPaginasOrdemEFiltro()
    {
        // The alarms are raised before the module opens, so their notifications do not cover the list.
        var janela = Inicio.Abrir();
        // The controller is resolved and driven here without opening the module, so no window of
        // the module is shown yet.
        var controlador = Inicio.Resolver<ModeloAplicacaoControladorPulverizacaoPonteH>();
        controlador.Conectar(false);
        controlador.Parametros.VelocidadeDeSimulacao = 1;
        // The tank level starts one litre above the alarm level.
        controlador.Parametros.NivelTanque = controlador.Parametros.LitrosNivelAlarme + 1;
        // Each round calls AlterarStatus twice with 30 s and then 1 s of simulated time; seven
        // rounds are expected to leave 8 alarms, one of them the tank alarm, as the filter below
        // shows.
        for (int i = 0; i < 7; i++)
        {
            controlador.AlterarStatus();
            controlador.Avancar(TimeSpan.FromSeconds(30));
            controlador.AlterarStatus();
            controlador.Avancar(TimeSpan.FromSeconds(1));
        }

        Assert.Equal(8, Inicio.Resolver<TarefaDiaria>().TrabalhoAtual.Alarmes.Count);
        foreach (var botao in new[] { "Navegar", "Ponte H - Veículo guia", "Configurar", "Alarmes" }) Inicio.Clicar(janela, botao);
        var modelo = ((ApresentacaoListaDeAlarmes)ModuloPrincipalTestes.Mostrada(janela, "ContentConfiguracao")!).ModeloApresentacao;
        // Joins the four texts from "Pagina" onward, e.g. "Pagina 1 de 2".
        string Pagina() => string.Join(" ", Inicio.Textos(janela).SkipWhile(t => t != "Pagina").Take(4));
        // Reads the priorities of the alarms on the current page only.
        string[] Prioridades() => modelo.PaginacaoAlarmes.Cast<AlarmData>().Select(a => a.Prioridade!).ToArray();

        // With 8 alarms and 6 per page, page 1 holds 6 and page 2 holds 8 − 6 = 2.
        Assert.Equal("Pagina 1 de 2", Pagina());
        Assert.Equal(6, modelo.PaginacaoAlarmes.Count);
        Assert.Contains("VazaoMinimaLitrosPorMinuto", Inicio.Textos(janela));
        ClicarEm(janela, Inicio.Controle<Button>(janela, "proximaPagButton"));
        Assert.Equal("Pagina 2 de 2", Pagina());
        Assert.Equal(2, modelo.PaginacaoAlarmes.Count);
        ClicarEm(janela, Inicio.Controle<Button>(janela, "pagAnteriorButton"));
        Assert.Equal("Pagina 1 de 2", Pagina());
        ClicarEm(janela, Inicio.Controle<Button>(janela, "ultimaPagButton"));
        Assert.Equal("Pagina 2 de 2", Pagina());
        ClicarEm(janela, Inicio.Controle<Button>(janela, "primeiraPagButton"));
        Assert.Equal("Pagina 1 de 2", Pagina());

        // Sorting by the priority column puts the high-priority (flow) alarms first, the tank alarm last.
        ClicarEm(janela, janela.GetVisualDescendants().OfType<DataGridColumnHeader>().First(h => Equals(h.Content, "Prioridades")));
        Assert.Equal("Prioridade", modelo.SortColumnName);
        // After sorting, the last page's last row is expected to be the medium-priority tank
        // alarm.
        modelo.ComandoLastPage.Execute(null);
        Assert.Equal(PrioridadesAlarmes.MediaPrioridade, Prioridades().Last());

        var combo = janela.GetVisualDescendants().OfType<VComboBox>().Single();
        // Filtering by the tank alarm type leaves one page with the single medium-priority alarm.
        combo.SelectedItem = "CapacidadeTanqueMinimaLitros";
        Inicio.Processar(janela);
        Assert.Equal("Pagina 1 de 1", Pagina());
        Assert.Equal([PrioridadesAlarmes.MediaPrioridade], Prioridades());
        // Choosing "---" clears the filter, so the selected type becomes null and both pages
        // return.
        combo.SelectedItem = "---";
        Inicio.Processar(janela);
        Assert.Null(modelo.TipoDeAlarmeSelecionado);
        Assert.Equal("Pagina 1 de 2", Pagina());

        // An alarm raised while the list is shown is listed at once.
        ClicarEm(janela, Inicio.Controle<Button>(janela, "ultimaPagButton"));
        Assert.Equal(2, modelo.PaginacaoAlarmes.Count);
        // One more alarm makes 9, so the last page grows from 2 to 3 rows without leaving the
        // screen.
        controlador.AlterarStatus();
        controlador.Avancar(TimeSpan.FromSeconds(1));
        Inicio.Processar(janela);
        Assert.Equal(3, modelo.PaginacaoAlarmes.Count);
    }

    [AvaloniaFact]
    public void MapaDoTrabalhoComEstatisticas()
    {
        var (janela, tela, controlador) = Mostrar<ApresentacaoMapaDoTrabalhoPonteHVeiculoGuia>("Dados", "Mapa");
        // One simulated minute of work gives the job area, product use and map points to check.
        controlador.AlterarStatus();
        controlador.Avancar(TimeSpan.FromMinutes(1));
        Inicio.Processar(janela);

        var trabalho = controlador.Trabalho!;
        var textos = Inicio.Textos(janela);
        Assert.Contains(trabalho.Area.ToString("F2"), textos);
        Assert.Contains(trabalho.ProdutoUtilizado.ToString("F2"), textos);
        Assert.Contains(controlador.Sensores.VazaoLitrosPorMin.ToString("F2"), textos);
        // The Dose 01 field shows the dose of 100 formatted with two decimals, matching the dose
        // screen's initial value.
        Assert.Equal(100f.ToString("F2"), Inicio.Apos(janela, "Dose 01 (L):"));
        var mapa = janela.GetVisualDescendants().OfType<Mapa3DLightComponent>().Single();
        // The map draws one point per job point, and at least one must exist.
        Assert.Equal(trabalho.Pontos.Count, mapa.Pontos.Count);
        Assert.True(mapa.Pontos.Count > 0);

        tela.ModeloApresentacao.ComandoAproximarZoom.Execute(null);
        // One zoom-in step is expected to leave the map at a zoom of 1.5.
        Assert.Equal(1.5, mapa.Zoom);
    }

    [AvaloniaFact]
    public void InformacaoDoSistemaEVoltarAoMenu()
    {
        var (janela, _, _) = Mostrar<ApresentacaoSistemaInformacaoPonteHVeiculoGuia>("Configuracao", "Sistema", "Informacao");
        var textos = Inicio.Textos(janela);
        Assert.Contains(Inicio.Resolver<TarefaDiaria>().NumeroDeSerie, textos);
        // The version shown is the entry assembly's major.minor.build.
        Assert.Contains(System.Reflection.Assembly.GetEntryAssembly()!.GetName().Version!.ToString(3), textos);

        ClicarEm(janela, Inicio.Controle<Button>(janela, "VoltarButton"));
        // The sub screen's Voltar empties the configuration host, so Mostrada returns null.
        Assert.Null(ModuloPrincipalTestes.Mostrada(janela, "ContentConfiguracao"));
    }

    [AvaloniaFact]
    public void ValvulaSalvaEAVelocidadeSimuladaMoveOGps()
    {
        var (janela, _, controlador) = Mostrar<ApresentacaoSistemaConfiguracaoValvulaPonteHVeiculoGuia>("Configuracao", "Sistema", "Válvula Reg.");
        Assert.Equal("20", Inicio.Controle<VTextBoxWithLabel>(janela, "textBox1").VText);
        // Salvar starts disabled before any change.
        Assert.False(Inicio.Botao(janela, "Salvar").IsEnabled);

        Digitar(janela, "textBox4", "12");
        Digitar(janela, "textBox6", "Glifosato");
        Inicio.Clicar(janela, "Salvar");
        Assert.Contains("Alterações Salvas", Inicio.Textos(janela));
        Assert.Equal((12f, "Glifosato"), (controlador.Parametros.VelocidadeDeSimulacao, controlador.Parametros.NomeDoProduto));

        // One simulated second at the saved speed lets the GPS screen report 12 when it is opened
        // afterwards.
        controlador.Avancar(TimeSpan.FromSeconds(1));
        Inicio.Clicar(janela, "Fechar");
        VoltarAConfiguracao(janela);
        Inicio.Clicar(janela, "GPS");
        Inicio.Clicar(janela, "Informação");
        Assert.Equal("12", Inicio.Apos(janela, "Velocidade (Km/h)"));
    }

    [AvaloniaFact]
    public void EdicaoAbandonadaNaoESalva()
    {
        // Speed typed on the valve screen and left with Voltar; then a nozzle flow changed with Alterar.
        var (janela, _, controlador) = Mostrar<ApresentacaoSistemaConfiguracaoValvulaPonteHVeiculoGuia>("Configuracao", "Sistema", "Válvula Reg.");
        // The typed speed is never saved; leaving with Voltar drops it.
        Digitar(janela, "textBox4", "12");
        VoltarAConfiguracao(janela);
        Inicio.Clicar(janela, "Veículo");
        Inicio.Clicar(janela, "Bicos");
        // Bicos first shows a popup that Fechar closes before typing the flow.
        Inicio.Clicar(janela, "Fechar");
        Digitar(janela, "textBox1", "2.5");
        Inicio.Clicar(janela, "Salvar");
        Inicio.Clicar(janela, "Sim");
        // Only the flow changed; the simulated speed stays at 18.
        Assert.Equal((2.5f, 18f), (controlador.Parametros.VazaoDoBico3BAR, controlador.Parametros.VelocidadeDeSimulacao));

        VoltarAConfiguracao(janela);
        Inicio.Clicar(janela, "Sistema");
        Inicio.Clicar(janela, "Válvula Reg.");
        // Reopening the valve screen shows the stored 18, not the abandoned 12.
        Assert.Equal("18", Inicio.Controle<VTextBoxWithLabel>(janela, "textBox4").VText);
    }
}
