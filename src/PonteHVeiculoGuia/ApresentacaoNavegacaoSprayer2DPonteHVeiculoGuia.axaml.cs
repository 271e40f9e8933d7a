using System;
using Avalonia.Interactivity;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer;
using Solribex.Apresentacao.Avalonia.Preview;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia;

/// <summary>
/// Navigation 2D, PonteH with guidance: hosted by the PonteH guidance selector (ModuloPrincipal), which assigns the
/// model's commands and switches screens on <see cref="ShowScreenAction"/>.
/// </summary>
public partial class ApresentacaoNavegacaoSprayer2DPonteHVeiculoGuia : UserControl<ModeloApresentacaoNavegacaoSprayer2DPonteHVeiculoGuia>
{
    public ApresentacaoNavegacaoSprayer2DPonteHVeiculoGuia()
    {
        InitializeComponent();
    }

    public event Action<TiposTelas>? ShowScreenAction;

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
        ModeloApresentacao.Ativar();
    }

    protected override void OnUnloaded(RoutedEventArgs e)
    {
        base.OnUnloaded(e);
        ModeloApresentacao.Dispose();
    }

    private void Configuracao_Click(object? sender, RoutedEventArgs e) => ShowScreenAction?.Invoke(TiposTelas.ApresentacaoConfiguracao);

    private void Tanque_Click(object? sender, RoutedEventArgs e) => ShowScreenAction?.Invoke(TiposTelas.ApresentacaoTanque);

    private void Voltar_Click(object? sender, RoutedEventArgs e) => ShowScreenAction?.Invoke(TiposTelas.ApresentacaoOpcoesControlador);
}
