/*
 * Code-behind for an Avalonia user control typed on ModeloApresentacaoTelaSelecaoOperacao, with
 * Void for its other two type arguments.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia.Headers;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.OpcoesOperacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Controladores.Mensagens;
using Solribex.Apresentacao.Avalonia;
using Solribex.Infraestrutura.Dependency;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.OpcoesOperacao;

public partial class ApresentacaoTelaSelecaoOperacao : UserControl<ModeloApresentacaoTelaSelecaoOperacao, Void, Void>
{
    public ApresentacaoTelaSelecaoOperacao()
    {
        // Builds the control's content from its AXAML markup; anything that reads named child
        // controls must run after this call.
        InitializeComponent();
    }
}
