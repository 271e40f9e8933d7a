using System;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer;
using Solribex.Apresentacao.Avalonia.Preview;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TransistorVeiculoGuia;

/// <summary>Navigation 2D, Transistor with guidance: opened by its selector with the selector's model.</summary>
public partial class ApresentacaoNavegacaoSprayer2DTransistorVeiculoGuia : UserControl<ModeloApresentacaoNavegacaoSprayer2DTransistorVeiculoGuia, ModeloApresentacaoConfiguracaoPulverizacaoTransistorVeiculoGuia, Void>, IDisposable
{
    public ApresentacaoNavegacaoSprayer2DTransistorVeiculoGuia()
    {
        InitializeComponent();
    }

    public void Dispose() => ModeloApresentacao.Dispose();
}
