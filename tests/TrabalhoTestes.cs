/*
 * Tests the report screens against a work produced by a short simulated spray run, and separately
 * checks alarm data and the value converters the spraying screens use. PulverizarEAbrirRelatorio
 * sets up the run on the first session's controller, connects, advances one minute in one-second
 * steps, disconnects and opens the report menu. This leaves the work and its tank alarm in the
 * daily task, which the alarm list, map and indicators screens then read.
 */
using System;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using Avalonia.VisualTree;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util;
using Solribex.Apresentacao.Mapa3DLight.Avalonia;
using Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;
using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo;
using Solribex.Mathematics.Model.Dimensions.Area;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.Dimensions.Time;
using Xunit;

namespace Sprayer.Tests;

public class TrabalhoTestes
{
    /// <summary>Sprays a minute with a small tank, so the tank alarm is raised into the current work; then opens the report menu.</summary>
    private static Window PulverizarEAbrirRelatorio()
    {
        var janela = Inicio.Abrir();
        // Sessoes[0] is used, so the run depends on the order of the device's sessions.
        var controlador = Inicio.Resolver<Dispositivo>().Sessoes[0].ControladorPulverizacao;
        (controlador.Parametros.CapacidadeTanque, controlador.Parametros.LitrosNivelAlarme) = (300, 250);
        // The controller is driven in the order connect, change status, advance, disconnect, and
        // the report is opened only after Desconectar.
        controlador.Conectar(false);
        controlador.AlterarStatus();
        // Sixty one-second steps make the minute that the indicators screen shows as 0h:1m.
        for (var i = 0; i < 60; i++) controlador.Avancar(TimeSpan.FromSeconds(1));
        controlador.Desconectar();
        Inicio.Clicar(janela, "Relatorio");
        return janela;
    }

    [AvaloniaFact]
    public void ListaDeAlarmesMostraOAlarmeDoTrabalho()
    {
        var janela = PulverizarEAbrirRelatorio();

        Inicio.Clicar(janela, "Alarmes");

        Assert.IsType<ApresentacaoListaDeAlarmes>(janela.Content);
        var textos = Inicio.Textos(janela);
        // The alarm appears under its type name with medium priority, the priority AlarmData gives
        // the tank alarm below, and one alarm fits on a single page.
        Assert.Contains("CapacidadeTanqueMinimaLitros", textos);
        Assert.Contains("Lista de Alarmes", textos);
        Assert.Contains("Nome do alarme", textos);
        Assert.Contains(PrioridadesAlarmes.MediaPrioridade, textos);
        Assert.Contains("Página 1 de 1", textos);
    }

    [AvaloniaFact]
    public void MapaDesenhaOsPontosEAplicaALegenda()
    {
        var janela = PulverizarEAbrirRelatorio();
        var trabalho = Inicio.Resolver<TarefaDiaria>().TrabalhoAtual;

        Inicio.Clicar(janela, "Mapa");

        var mapa = Inicio.Tela(janela).GetVisualDescendants().OfType<Mapa3DLightComponent>().Single();
        // The map holds one point per recorded work point; the legend button stays disabled until
        // the limits change.
        Assert.Equal(trabalho.Pontos.Count, mapa.Pontos.Count);
        Assert.Contains(trabalho.DoseReal.ToString("F2"), Inicio.Textos(janela));
        Assert.False(Inicio.Botao(janela, "Alterar Legenda").IsEffectivelyEnabled);
        // A point the vehicle recorded more than 10 cm off its pass line is red; with limits of 20 and 30 cm, green.
        var fora = trabalho.Pontos.ToList().FindIndex(p => Math.Abs(p.ErroEntreLinhas) > 10);
        // The map points and work points share indices, so fora addresses the same point in both
        // lists.
        Assert.Equal(Colors.Red, mapa.Pontos[fora].Cor);
        var modelo = ((ApresentacaoMapaDoTrabalho)janela.Content!).ModeloApresentacao;
        modelo.LimiteSuperior = 30;
        modelo.LimiteInferior = 20;
        // The limits are set on the model and the window is processed before Alterar Legenda is
        // clicked, the button that was disabled before.
        Inicio.Processar(janela);
        Inicio.Clicar(janela, "Alterar Legenda");
        Assert.Equal(Colors.Green, mapa.Pontos[fora].Cor);
        modelo.ComandoZoomIn.Execute(null);
        // Zoom in raises Zoom above 1, and centring resets it to exactly 1.
        Assert.True(mapa.Zoom > 1);
        modelo.ComandoCentralizarView.Execute(null);
        Assert.Equal(1, mapa.Zoom);
    }

    [AvaloniaFact]
    public void IndicadoresDoTrabalho()
    {
        var janela = PulverizarEAbrirRelatorio();
        var trabalho = Inicio.Resolver<TarefaDiaria>().TrabalhoAtual;

        Inicio.Clicar(janela, "Indicadores");

        var textos = Inicio.Textos(janela);
        Assert.IsType<ApresentacaoRelatorio>(janela.Content);
        // Area is rounded to two decimals by ToString, product uses F2, and the one-minute run
        // shows as 0h:1m; Voltar then returns to the report menu.
        Assert.Contains(Math.Round(trabalho.Area, 2).ToString(), textos);
        Assert.Contains("0h:1m", textos);
        Assert.Contains("Tempo trabalhado", textos);
        Assert.Contains(trabalho.ProdutoUtilizado.ToString("F2"), textos);
        Inicio.Clicar(janela, "Voltar");
        Assert.IsType<Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasMenus.ApresentacaoTelaSelecaoMenuRelatorio>(janela.Content);
    }

    [AvaloniaFact]
    public void AlarmDataEConversores()
    {
        // A fixed moment lets the formatted date and time be compared exactly.
        var momento = new DateTime(2026, 3, 4, 9, 7, 5);
        var vazao = new AlarmData(new IdentidadeAlarme(TipoAlarme.VazaoMinimaLitrosPorMinuto), momento, false);
        // Name is the alarm type's name, Date is day/month/year and Time is hour:minute:second,
        // both without zero padding; the flow alarm has high priority, the tank alarm medium and
        // Nenhum low.
        Assert.Equal(("VazaoMinimaLitrosPorMinuto", "4/3/2026", "9:7:5", PrioridadesAlarmes.AltaPrioridade), (vazao.Name, vazao.Date, vazao.Time, vazao.Prioridade));
        Assert.Equal(PrioridadesAlarmes.MediaPrioridade, new AlarmData(new IdentidadeAlarme(TipoAlarme.CapacidadeTanqueMinimaLitros), momento, true).Prioridade);
        Assert.Equal(PrioridadesAlarmes.BaixaPrioridade, new AlarmData(new IdentidadeAlarme(TipoAlarme.Nenhum), momento, true).Prioridade);

        // The local helper converts with the invariant culture and returns the result's text, or
        // null.
        string? Converter<T>(Avalonia.Data.Converters.IValueConverter c, T valor) => c.Convert(valor, typeof(object), null, System.Globalization.CultureInfo.InvariantCulture)?.ToString();
        // 3725 s is 1 h, 2 min and 5 s, and the seconds are dropped; a null value gives the
        // zero-padded 00h:00m.
        Assert.Equal("1h:2m", Converter(ConvertersPulverizacao.SecondToHourToStringConverter, new Second(3725)));
        Assert.Equal("00h:00m", Converter<Second?>(ConvertersPulverizacao.SecondToHourToStringConverter, null));
        // Area becomes a float at two decimals; speed becomes a float by truncation, so 12.9 gives
        // 12, while the speed text rounds to one decimal, so 12.46 gives 12.5.
        Assert.Equal(3.14f, ConvertersPulverizacao.HectareToFloatConverter.Convert(new Hectare(3.14159), typeof(float), null, null!));
        Assert.Equal(12f, ConvertersPulverizacao.KilometerPerHourToFloatConverter.Convert(new KilometrePerHour(12.9f), typeof(float), null, null!));
        Assert.Equal("12.5 km/h", Converter(ConvertersPulverizacao.KilometrePerHourToStringConverter, new KilometrePerHour(12.46f)));
        // High priority gets its own background colour, any other string a transparent one, and
        // medium-priority text is black.
        Assert.Equal(Color.Parse("#FF575D"), ((ISolidColorBrush)ConvertersPulverizacao.PrioridadeToBackgroundConverter.Convert(PrioridadesAlarmes.AltaPrioridade, typeof(IBrush), null, null!)!).Color);
        Assert.Equal(Brushes.Transparent, ConvertersPulverizacao.PrioridadeToBackgroundConverter.Convert("outra", typeof(IBrush), null, null!));
        Assert.Equal(Brushes.Black, ConvertersPulverizacao.PrioridadeToForegroundConverter.Convert(PrioridadesAlarmes.MediaPrioridade, typeof(IBrush), null, null!));
    }
}
