using System.Collections.Generic;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.DependencyInversion;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia.ModuloPrincipal;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer;

public partial class App : Application
{
    public override void Initialize() => AvaloniaXamlLoader.Load(this);

    public override void OnFrameworkInitializationCompleted()
    {
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            var janela = new Window { Title = "Sprayer", Width = 1280, Height = 800 };
            Iniciar(janela);
            desktop.MainWindow = janela;
        }
        base.OnFrameworkInitializationCompleted();
    }

    /// <summary>Builds the container and the navigator in the window and opens the home screen.</summary>
    public static Navegador Iniciar(ContentControl janela)
    {
        var construtor = new ApresentacaoSprayerContainerBuilder();
        var registros = Registros().ToList();
        var servicos = construtor.Build(registros);
        var navegador = new Navegador(servicos, janela, construtor.Registrations.Concat(registros).Select(registro => registro.Tipo));
        navegador.Abrir(typeof(ModeloApresentacaoTelaInicialSprayer), null);
        return navegador;
    }

    /// <summary>What the screens take in their constructors beside their own models: the stand-ins and the PonteH module's sub screens.</summary>
    private static IEnumerable<ContainerRegistration> Registros()
    {
        var tarefaDiaria = new TarefaDiaria(TarefaDiaria.ArquivoPadrao);
        var dispositivo = new Dispositivo(TarefaDiaria.ArquivoPadrao, tarefaDiaria);
        yield return ImmutableContainerBuilder.CreateSingleton(tarefaDiaria);
        yield return ImmutableContainerBuilder.CreateSingleton(dispositivo);
        yield return ImmutableContainerBuilder.CreateTransient(_ => dispositivo.Controlador<ModeloAplicacaoControladorPulverizacaoPonteH>());
        yield return ImmutableContainerBuilder.CreateTransient(_ => dispositivo.Controlador<ModeloAplicacaoControladorPulverizacaoTransistor>());
        yield return ImmutableContainerBuilder.CreateTransient(_ => dispositivo.VeiculoGuia());
        yield return ImmutableContainerBuilder.CreateTransient<ApresentacaoConfiguracaoSprayerPonteHVeiculoGuia>();
        yield return ImmutableContainerBuilder.CreateScoped<ApresentacaoConfiguracaoTanquePonteHVeiculoGuia>();
        yield return ImmutableContainerBuilder.CreateTransient<ApresentacaoConfiguracaoSistemaStatusPonteHVeiculoGuia>();
        yield return ImmutableContainerBuilder.CreateTransient<ApresentacaoDoseTaxaFixaPonteHVeiculoGuia>();
        yield return ImmutableContainerBuilder.CreateTransient<ApresentacaoGPSInformacaoPonteHVeiculoGuia>();
        yield return ImmutableContainerBuilder.CreateTransient<PonteHVeiculoGuia.ApresentacaoListaDeAlarmes>();
        yield return ImmutableContainerBuilder.CreateTransient<ApresentacaoSistemaInformacaoPonteHVeiculoGuia>();
        yield return ImmutableContainerBuilder.CreateTransient<ApresentacaoMapaDoTrabalhoPonteHVeiculoGuia>();
        yield return ImmutableContainerBuilder.CreateTransient<ApresentacaoSistemaConfiguracaoValvulaPonteHVeiculoGuia>();
    }
}
