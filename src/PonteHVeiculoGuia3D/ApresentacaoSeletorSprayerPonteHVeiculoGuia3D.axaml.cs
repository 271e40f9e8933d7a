/*
 * Code-behind for the 3D H-bridge sprayer selector view. When the view loads, it hides the system
 * bars where the top level offers an insets manager, then runs the model's initialize command if
 * no controller is set yet.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Avalonia.Interactivity; // RoutedEventArgs vem daqui

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia3D;

public partial class ApresentacaoSeletorSprayerPonteHVeiculoGuia3D : UserControl<
    ModeloApresentacaoConfiguracaoPulverizacaoPonteHVeiculoGuia3D, SessaoDoDispositivo, Void>
{

    public ApresentacaoSeletorSprayerPonteHVeiculoGuia3D()
    {
        InitializeComponent();
    }
    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);

        var insetsManager = TopLevel.GetTopLevel(this)?.InsetsManager;

        if (insetsManager != null)
        {
            insetsManager.IsSystemBarVisible = false; // oculta status/nav bar no Android/iOS
        }
        // This guard keeps a reload of the view from running the initialize command again while a
        // controller is already present.
        if (ModeloApresentacao.ModeloAplicacaoControladorPulv.Controlador == null)
        {
            this.ModeloApresentacao.ComandoInicializar.Execute(null);
        }
    }

    protected override void OnUnloaded(RoutedEventArgs e)
    {

        base.OnUnloaded(e);
    }
}
