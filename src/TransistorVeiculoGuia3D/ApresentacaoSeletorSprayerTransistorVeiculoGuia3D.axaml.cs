/*
 * A user control bound to a sprayer configuration presentation model and a device session. When it
 * loads, it hides the system bars and runs the model's initialization command if no controller is
 * set yet.
 */
namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TransistorVeiculoGuia3D;

using Avalonia.Controls;
using Avalonia.Controls.Platform;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer;

public partial class
    ApresentacaoSeletorSprayerTransistorVeiculoGuia3D : UserControl<
        ModeloApresentacaoConfiguracaoPulverizacaoTransistorVeiculoGuia3D, SessaoDoDispositivo, Void>
{
    public ApresentacaoSeletorSprayerTransistorVeiculoGuia3D()
    {
        InitializeComponent();
    }

    protected override void OnLoaded( Avalonia.Interactivity.RoutedEventArgs e )
    {
        base.OnLoaded( e );

        // Either the top level or its insets manager may be null, and then the system bar step is
        // skipped.
        IInsetsManager? insetsManager = TopLevel.GetTopLevel( this )
                                               ?.InsetsManager;
        if ( insetsManager is not null ) insetsManager.IsSystemBarVisible = false;
        // Checking for an existing controller keeps a repeated load from running initialization
        // again.
        if ( ModeloApresentacao.ModeloAplicacaoControladorPulv.Controlador is null )
            ModeloApresentacao.ComandoInicializar.Execute( null );
    }

    protected override void OnUnloaded( Avalonia.Interactivity.RoutedEventArgs e )
    {
        base.OnUnloaded( e );
    }
}
