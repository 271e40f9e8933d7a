using System;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer;
using Solribex.Apresentacao.Avalonia.Preview;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TransistorVeiculoGuia3D;

/// <summary>Navigation 3D, Transistor with 3D guidance: opened by its selector with the selector's model.</summary>
public partial class ApresentacaoNavegacaoSprayer3DTransistorVeiculoGuia : UserControl<ModeloApresentacaoNavegacaoSprayer3DTransistorVeiculoGuia, ModeloApresentacaoConfiguracaoPulverizacaoTransistorVeiculoGuia3D, Void>, IDisposable
{
    public ApresentacaoNavegacaoSprayer3DTransistorVeiculoGuia()
    {
        InitializeComponent();
    }

    public void Dispose() => ModeloApresentacao.Dispose();
}
