/*
 * Code-behind for an Avalonia configuration-menu selection screen, typed to its view model and a
 * sprayer application-configuration identity; the constructor loads the paired markup.
 */
using Avalonia.Input;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasMenus;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloSprayer.ConfiguracaoAplicativos;
using Solribex.Apresentacao.Avalonia;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasMenus
{
    public partial class ApresentacaoTelaSelecaoMenuConfiguracao : UserControl<ModeloApresentacaoTelaSelecaoMenuConfiguracao, IdentidadeConfiguracaoAplicativoSprayer, Void>
    {
        public ApresentacaoTelaSelecaoMenuConfiguracao()
        {
            // Loads the paired .axaml markup, which builds the visual tree and attaches
            // markup-declared handlers such as the theme-variant handler below.
            InitializeComponent();
        }

        /// <summary>
        /// Raised when the panel's effective theme variant changes; the body performs no work.
        /// </summary>
        private void Panel_ActualThemeVariantChanged(object? sender, System.EventArgs e)
        {
        }
    }
}
