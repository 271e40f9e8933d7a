/*
 * Avalonia view whose code-behind only builds its markup-defined content; the generic base ties it
 * to ModeloApresentacaoTelaSelecaoInstalarSprayer, with Void for the other two type arguments.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer;
using Avalonia.Markup.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer
{
    public partial class ApresentacaoTelaSelecaoInstalarSprayer : UserControl<ModeloApresentacaoTelaSelecaoInstalarSprayer, Void, Void>
    {
        public ApresentacaoTelaSelecaoInstalarSprayer()
        {
            // Loads the paired XAML so the controls it declares exist once construction finishes.
            this.InitializeComponent();
        }
    }
}
