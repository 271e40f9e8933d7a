/*
 * Avalonia user control bound to a ModeloApresentacaoMapaDoTrabalho, whose only shown logic is
 * building its markup on construction and clearing the model's Mapa when disposed.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using System.Runtime.CompilerServices;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Converters;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericTextBoxes;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasGeraisDeConfiguracao;

public partial class ApresentacaoMapaDoTrabalho : UserControl<ModeloApresentacaoMapaDoTrabalho, IdentidadeTrabalho, Void>, System.IDisposable
{
    /// <summary>
    /// Loads the visual tree from the paired markup through the generated partial
    /// InitializeComponent.
    /// </summary>
    public ApresentacaoMapaDoTrabalho() => InitializeComponent();

    /// <summary>
    /// Only Mapa is cleared; the model itself stays attached, and a null ModeloApresentacao at this
    /// point would throw.
    /// </summary>
    public void Dispose() => ModeloApresentacao.Mapa = null;
}
