/*
 * Avalonia view whose base type is parameterized by ModeloApresentacaoTelaSelecaoMenuOperacao and
 * two Void arguments; its layout comes from the paired markup.
 */
using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasMenus;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasMenus
{
    public partial class ApresentacaoTelaSelecaoMenuOperacao : UserControl<ModeloApresentacaoTelaSelecaoMenuOperacao, Void, Void>
    {
        public ApresentacaoTelaSelecaoMenuOperacao()
        {
            // Loads the paired .axaml markup; without this call, the control has no child
            // elements.
            InitializeComponent();
        }
    }
}
