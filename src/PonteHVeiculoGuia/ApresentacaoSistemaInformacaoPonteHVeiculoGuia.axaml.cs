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
        }

        public Action<Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util.OpcoesMenuTelas> ShowTelaConfiguracaoAction { get; set; }

        protected override void OnAttachedToVisualTree(Avalonia.VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);
        }
    }
}
