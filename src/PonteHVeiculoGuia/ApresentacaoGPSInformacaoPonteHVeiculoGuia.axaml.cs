/*
 * A user control that starts its presentation model when attached to the visual tree, disposes it
 * on detach or on Dispose, and hands the model's back-to-menu request to a callback the host
 * supplies.
 */
using System;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia;

public partial class ApresentacaoGPSInformacaoPonteHVeiculoGuia
    : UserControl<ModeloApresentacaoGpsInformacaoPonteHVeiculoGuia>, IDisposable
{
    /// <summary>
    /// Set by the host; while it is null, the back-to-menu request does nothing and reports false.
    /// </summary>
    public Action<OpcoesMenuTelas>? ShowTelaConfiguracaoAction { get; set; }
    
    public ApresentacaoGPSInformacaoPonteHVeiculoGuia()
    {
        InitializeComponent(true);
        // The lambda passes Nenhum as the menu option and returns whether a host callback was
        // present, so the model can tell whether the navigation was handled.
        ModeloApresentacao.VoltarAoMenu = () => { ShowTelaConfiguracaoAction?.Invoke(OpcoesMenuTelas.Nenhum); return ShowTelaConfiguracaoAction != null; };
    }

    public void Dispose()
    {
        ModeloApresentacao.Dispose();
    }

    protected override void OnAttachedToVisualTree(Avalonia.VisualTreeAttachmentEventArgs e)
    {
        base.OnAttachedToVisualTree(e);
        ModeloApresentacao.Iniciar();
    }

    protected override void OnDetachedFromVisualTree(Avalonia.VisualTreeAttachmentEventArgs e)
    {
        base.OnDetachedFromVisualTree(e);
        // Detaching disposes the model just as Dispose does; each later attach calls Iniciar
        // again.
        ModeloApresentacao.Dispose();
    }

}
