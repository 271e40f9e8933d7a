/*
 * Avalonia code-behind whose layout lives in its paired markup, typed through a generic base on
 * ModeloApresentacaoTelaSelecaoMenuRelatorio, IdentidadeTrabalho and Void.
 */
using Avalonia.Controls;
using System.Diagnostics.CodeAnalysis;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasMenus;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasMenus
{
  public partial class ApresentacaoTelaSelecaoMenuRelatorio : UserControl<ModeloApresentacaoTelaSelecaoMenuRelatorio, IdentidadeTrabalho, Void>
  {

    public ApresentacaoTelaSelecaoMenuRelatorio()
    {
      // Loads the paired .axaml markup and builds its controls; without this call the view shows
      // nothing.
      InitializeComponent( );
    }

  }

}
