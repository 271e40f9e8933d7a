using System;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TransistorVeiculoNenhum;

/// <summary>Configuration of a Transistor session without guidance: the controller's state and the spraying indicators.</summary>
public partial class ApresentacaoConfiguracaoSprayerTransistorVeiculoNenhum : UserControl<ModeloApresentacaoConfiguracaoSprayerTransistorVeiculoNenhum, SessaoDoDispositivo, Void>, IDisposable
{
    public ApresentacaoConfiguracaoSprayerTransistorVeiculoNenhum()
    {
        InitializeComponent();
    }

    public void Dispose() => ModeloApresentacao.Dispose();
}
