/*
 * Avalonia user control bound to a sprayer presentation model; it builds its visuals from the
 * paired XAML and, once loaded, hides the system bar through the window's insets manager.
 */
using System;
using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia.Preview;
using Avalonia.Markup.Xaml;
using Avalonia.Platform;
using Avalonia.Media;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Presentation.View;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer;

public partial class ApresentacaoTelaInicialSprayer : UserControl<ModeloApresentacaoTelaInicialSprayer, Void, Void>
{
    public ApresentacaoTelaInicialSprayer()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Runs after the control joins the visual tree, so the top-level lookup succeeds here, unlike
    /// in the constructor.
    /// </summary>
    protected override void OnLoaded(Avalonia.Interactivity.RoutedEventArgs e)
    {
        base.OnLoaded(e);
        //Forçar ocultar a barra de sistema do Android para ficar em tela cheia
        var insetsManager = TopLevel.GetTopLevel(this)?.InsetsManager;
        // Null when no top level exists or the platform offers no insets manager; the hide is then
        // skipped.
        if (insetsManager != null)
        {
            insetsManager.IsSystemBarVisible = false;
        }
    }
}
