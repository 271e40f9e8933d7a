/*
 * Avalonia view for the installation selection screen, a user control typed with its presentation
 * model and two Void type arguments.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.OpcoesInstalacao;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.OpcoesInstalacao;

public partial class ApresentacaoTelaSelecaoInstalacao : UserControl<ModeloApresentacaoTelaSelecaoInstalacao, Void, Void>
{
    /// <summary>
    /// Inicializa nova instância
    /// </summary>
    public ApresentacaoTelaSelecaoInstalacao()
    {
        // Loads the controls declared in the paired axaml markup, so it must run before any of
        // them are used.
        this.InitializeComponent();
    }
}
