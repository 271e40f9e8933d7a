using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer;
using Solribex.Apresentacao.Avalonia.Preview;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer;

/// <summary>Controller choice: one button per controller session.</summary>
public partial class ApresentacaoOpcoesSeletorSprayer : UserControl<ModeloApresentacaoOpcoesSeletorSprayer, Void, Void>
{
    public ApresentacaoOpcoesSeletorSprayer()
    {
        InitializeComponent();
    }
}
