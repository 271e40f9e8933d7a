using System;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer;
using Solribex.Apresentacao.Avalonia.Preview;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia3D;

/// <summary>Navigation 3D, PonteH with 3D guidance: opened by its selector with the selector's model.</summary>
public partial class ApresentacaoNavegacaoSprayer3DPonteHVeiculoGuia : UserControl<ModeloApresentacaoNavegacaoSprayer3DPonteHVeiculoGuia, ModeloApresentacaoConfiguracaoPulverizacaoPonteHVeiculoGuia3D, Void>, IDisposable
{
    public ApresentacaoNavegacaoSprayer3DPonteHVeiculoGuia()
    {
        InitializeComponent();
    }

    public void Dispose() => ModeloApresentacao.Dispose();
}
