/*
 * Hosts the sprayer configuration view for its bound view model; when loaded, it hides the system
 * bar and, if no controller exists yet, runs the model's initialize command.
 */
using Avalonia.Controls.Platform;
using Avalonia.Interactivity;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia;

public partial class ApresentacaoSeletorSprayerPonteHVeiculoGuia : UserControl<ModeloApresentacaoConfiguracaoPulverizacaoPonteHVeiculoGuia, SessaoDoDispositivo, Void>
{
    public ApresentacaoSeletorSprayerPonteHVeiculoGuia()
    {
        InitializeComponent();
    }

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
        // Either the top level or its insets manager may be null, and then the system bar is left
        // unchanged.
        IInsetsManager? insetsManager = Avalonia.Controls.TopLevel.GetTopLevel(this)?.InsetsManager;
        if (insetsManager != null)
        {
            insetsManager.IsSystemBarVisible = false;
        }
        // The initialize command runs only while the controller is null, so loading the control
        // again does not repeat it.
        if (ModeloApresentacao.ModeloAplicacaoControladorPulv.Controlador == null)
        {
            ModeloApresentacao.ComandoInicializar.Execute(null);
        }
    }

    protected override void OnUnloaded(RoutedEventArgs e)
    {
        base.OnUnloaded(e);
    }
}
