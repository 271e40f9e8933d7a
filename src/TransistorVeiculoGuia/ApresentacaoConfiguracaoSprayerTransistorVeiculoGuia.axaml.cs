/*
 * Code-behind for a user control whose constructor only loads its XAML layout; it holds no other
 * logic.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TransistorVeiculoGuia;

public partial class ApresentacaoConfiguracaoSprayerTransistorVeiculoGuia : UserControl
{
    public ApresentacaoConfiguracaoSprayerTransistorVeiculoGuia()
    {
        this.InitializeComponent();
    }
}
