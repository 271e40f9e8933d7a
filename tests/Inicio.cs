using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer;
using Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(Sprayer.Tests.Inicio))]

namespace Sprayer.Tests;

/// <summary>Starts the program as App does, in a headless window.</summary>
public static class Inicio
{
    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());

    public static Window Abrir()
    {
        var janela = new Window { Width = 1280, Height = 800 };
        App.Iniciar(janela);
        janela.Show();
        return janela;
    }

    public static string[] Textos(Control raiz) =>
        raiz.GetLogicalDescendants().OfType<TextBlock>().Select(t => t.Text ?? string.Concat(t.Inlines?.Select(i => (i as Avalonia.Controls.Documents.Run)?.Text) ?? [])).ToArray();
}

public class TelaInicialTestes
{
    [AvaloniaFact]
    public void J1_InicioMostraTrabalhoOperadorVeiculoENumeroDeSerieDoCadastro()
    {
        var janela = Inicio.Abrir();
        var cadastro = new TarefaDiaria(TarefaDiaria.ArquivoPadrao);

        var textos = Inicio.Textos((Control)janela.Content!);

        Assert.IsType<ApresentacaoTelaInicialSprayer>(janela.Content);
        Assert.Contains(cadastro.TrabalhoAtual.Nome, textos);
        Assert.Contains(cadastro.Operador, textos);
        Assert.Contains(cadastro.Veiculo, textos);
        Assert.Contains(textos, t => t.Contains(cadastro.NumeroDeSerie));
    }
}
