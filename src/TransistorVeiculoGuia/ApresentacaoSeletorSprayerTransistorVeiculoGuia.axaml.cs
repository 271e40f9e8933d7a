/*
 * Avalonia view bound to the sprayer configuration view model. When it loads, it hides the system
 * bars if the platform provides an insets manager. It then runs the view model's initialize
 * command, but only if the sprayer controller has not been created yet.
 */
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Controls.Platform;
using Avalonia.Input;
using Avalonia.Interactivity;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TransistorVeiculoGuia;

public partial class ApresentacaoSeletorSprayerTransistorVeiculoGuia : Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoConfiguracaoPulverizacaoTransistorVeiculoGuia, Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados.SessaoDoDispositivo, Void>
{
    public ApresentacaoSeletorSprayerTransistorVeiculoGuia()
    {
        InitializeComponent();
    }

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
        // The null-conditional covers a control with no top level, and the check below covers
        // platforms that expose no insets manager.
        IInsetsManager insetsManager = TopLevel.GetTopLevel(this)?.InsetsManager;
        if (insetsManager is not null)
        {
            insetsManager.IsSystemBarVisible = false;
        }

        // Checking for a null controller keeps a reload of this view from running the initialize
        // command again once a controller exists.
        if (ModeloApresentacao.ModeloAplicacaoControladorPulv.Controlador is null)
        {
            ModeloApresentacao.ComandoInicializar.Execute(null);
        }
    } 

    protected override void OnUnloaded(RoutedEventArgs e)
    {
        base.OnUnloaded(e);
    }
}
