/*
 * Code-behind for an Avalonia user control whose constructor builds its view from XAML, typed to
 * the ModeloApresentacaoTelaSelecaoMenuGps model.
 */
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Buttons;

using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasMenus;
using Solribex.Apresentacao.Avalonia.Headers;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasMenus
{
    
    public partial class ApresentacaoTelaSelecaoMenuGps : UserControl<ModeloApresentacaoTelaSelecaoMenuGps, Void, Void>
    {
        public ApresentacaoTelaSelecaoMenuGps()
        {
            // Loads the paired XAML markup into this control; skipping it would leave the control
            // without its declared content.
            this.InitializeComponent();
        }
    }
}
