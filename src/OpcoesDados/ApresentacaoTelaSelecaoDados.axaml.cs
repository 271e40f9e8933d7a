/*
 * Code-behind for an Avalonia user control: it loads the control's XAML markup, then fetches two
 * named elements from that markup's name scope into fields.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Headers;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.OpcoesDados;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.OpcoesDados
{
    public class ApresentacaoTelaSelecaoDados : UserControl<ModeloApresentacaoTelaSelecaoDados, Void, Void>
    {
        internal Avalonia.Controls.Panel MainPanel;
        internal VHeader BarraStatus;

        public ApresentacaoTelaSelecaoDados()
        {
            InitializeComponent();
        }

        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml)
                AvaloniaXamlLoader.Load(this);
            MainPanel = this.FindNameScope()?.Find<Avalonia.Controls.Panel>("MainPanel");
            BarraStatus = this.FindNameScope()?.Find<VHeader>("BarraStatus");
        }
    }
}
