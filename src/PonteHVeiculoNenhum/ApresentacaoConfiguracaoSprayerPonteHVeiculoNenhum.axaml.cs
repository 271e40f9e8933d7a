using System;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoNenhum;

/// <summary>Configuration of a PonteH session without guidance: the controller's state and the spraying indicators.</summary>
public partial class ApresentacaoConfiguracaoSprayerPonteHVeiculoNenhum : UserControl<ModeloApresentacaoConfiguracaoSprayerPonteHVeiculoNenhum, SessaoDoDispositivo, Void>, IDisposable
{
    public ApresentacaoConfiguracaoSprayerPonteHVeiculoNenhum()
    {
        InitializeComponent();
    }

    public void Dispose() => ModeloApresentacao.Dispose();
}
