/*
 * Code-behind for a user control typed to its presentation model; it lets the model ask the host
 * to return to the menu through a settable action.
 */
using System;
using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia
{
    public partial class ApresentacaoSistemaInformacaoPonteHVeiculoGuia : UserControl<ModeloApresentacaoSistemaInformacaoPonteHVeiculoGuia>
    {
        public ApresentacaoSistemaInformacaoPonteHVeiculoGuia()
        {
            InitializeComponent();
            // The lambda reads ShowTelaConfiguracaoAction when it runs, not at construction, so a
            // handler assigned later is still used; with none set it passes Nenhum nowhere and
            // returns false.
            ModeloApresentacao.VoltarAoMenu = () => { ShowTelaConfiguracaoAction?.Invoke(Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util.OpcoesMenuTelas.Nenhum); return ShowTelaConfiguracaoAction != null; };
        }

        /// <summary>Holds nothing to release: the serial number and version are read once.</summary>
        public void Dispose()
        {
        }

        public Action<Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util.OpcoesMenuTelas> ShowTelaConfiguracaoAction { get; set; }

        protected override void OnAttachedToVisualTree(Avalonia.VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);
        }
    }
}
