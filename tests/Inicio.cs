using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(Sprayer.Tests.Inicio))]

namespace Sprayer.Tests;

/// <summary>Starts the program as App does, in a headless window, and clicks through it.</summary>
public static class Inicio
{
    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());

    /// <summary>Starts the program in a new headless window; the controllers a previous start connected stop first, so their timers post nothing into this one.</summary>
    public static Window Abrir()
    {
        foreach (var sessao in (Navegador.Atual?.Resolver<Dispositivo>().Sessoes).OrEmpty()) sessao.ControladorPulverizacao.Desconectar();
        var janela = new Window { Width = 1280, Height = 800 };
        App.Iniciar(janela);
        janela.Show();
        Processar(janela);
        return janela;
    }

    private static System.Collections.Generic.IEnumerable<T> OrEmpty<T>(this System.Collections.Generic.IEnumerable<T>? itens) => itens ?? [];

    public static void Processar(Window janela)
    {
        Dispatcher.UIThread.RunJobs();
        janela.UpdateLayout();
        Dispatcher.UIThread.RunJobs();
    }

    public static T Resolver<T>() => Navegador.Atual.Resolver<T>();

    public static Control Tela(Window janela) => (Control)janela.Content!;

    public static string Texto(TextBlock t) => t.Inlines?.Count > 0 ? string.Concat(t.Inlines.OfType<Avalonia.Controls.Documents.Run>().Select(r => r.Text)) : t.Text ?? string.Empty;

    public static string[] Textos(Visual raiz) => raiz.GetVisualDescendants().OfType<TextBlock>().Where(t => t.IsEffectivelyVisible).Select(Texto).ToArray();

    /// <summary>The text shown right after the label given.</summary>
    public static string Apos(Visual raiz, string rotulo) => Textos(raiz).SkipWhile(t => t != rotulo).ElementAt(1);

    /// <summary>The button of the shown screen whose text is the one given.</summary>
    public static Button Botao(Window janela, string texto) =>
        Tela(janela).GetVisualDescendants().OfType<Button>().Single(b => b.IsEffectivelyVisible && Textos(b).Contains(texto));

    public static void Clicar(Window janela, string texto)
    {
        var botao = Botao(janela, texto);
        Assert.True(botao.IsEffectivelyEnabled, texto + " is disabled");
        var centro = botao.TranslatePoint(new Point(botao.Bounds.Width / 2, botao.Bounds.Height / 2), janela)!.Value;
        janela.MouseDown(centro, MouseButton.Left);
        janela.MouseUp(centro, MouseButton.Left);
        Processar(janela);
    }

    /// <summary>Whether the popup of that name shows its dialog.</summary>
    public static bool Aberto(Window janela, string popup) =>
        Controle<DialogHost>(janela, popup).GetVisualChildren().Any(c => c.IsVisible);

    public static T Controle<T>(Window janela, string nome) where T : Control =>
        Tela(janela).GetVisualDescendants().OfType<T>().First(c => c.Name == nome);
}
