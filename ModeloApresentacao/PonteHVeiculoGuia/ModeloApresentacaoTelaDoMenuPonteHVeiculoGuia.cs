using System;
using System.Threading.Tasks;
using Solribex.Apresentacao.Avalonia.Preview;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;

/// <summary>
/// A screen that the PonteH configuration menu shows inside itself: there its Voltar returns to the menu;
/// opened on its own, Voltar closes it.
/// </summary>
public abstract class ModeloApresentacaoTelaDoMenuPonteHVeiculoGuia : ModeloApresentacaoBase
{
    /// <summary>Set by the screen: returns to the menu that shows it and gives true, or gives false when no menu shows it.</summary>
    public Func<bool>? VoltarAoMenu { get; set; }

    public override Task FuncaoVoltar() => VoltarAoMenu?.Invoke() == true ? Task.CompletedTask : base.FuncaoVoltar();
}
