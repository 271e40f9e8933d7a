using Solribex.Apresentacao.Avalonia.Preview;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia.ModuloPrincipal;

/// <summary>The PonteH module's configuration menu: its view keeps the menu state and shows the sub screens.</summary>
public class ModeloApresentacaoSprayerPonteHVeiculoGuia : ModeloApresentacaoBase
{
}
