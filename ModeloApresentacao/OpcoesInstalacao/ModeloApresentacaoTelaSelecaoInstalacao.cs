using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasMenus;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.OpcoesInstalacao;

/// <summary>
/// Another version's menu Instalação, for the sessions' controller types: Veículo, Tanque and GPS open the screens
/// the program's menu Instalação opens; Seções, Barra de Luz and Aplicativo have no screen in this code.
/// </summary>
public class ModeloApresentacaoTelaSelecaoInstalacao : ModeloApresentacaoBase
{
    public ModeloApresentacaoTelaSelecaoInstalacao(Dispositivo dispositivo)
    {
        BtnConfigVeiculo = ComandoAbrir<ModeloApresentacaoVeiculoConfiguracaoBicosPonteHVeiculoGuia>();
        BtnConfigSecoes = ComandoSemTela();
        BtnConfigBarraDeLuz = ComandoSemTela();
        BtnConfigTanque = ComandoAbrir<ModeloApresentacaoConfiguracaoCapacidadeTanque>(() => dispositivo.TiposControlador);
        BtnConfigAplicativo = ComandoSemTela();
        BtnConfigGps = ComandoAbrir<ModeloApresentacaoTelaSelecaoMenuGps>();
    }

    public InformacaoHeader InformacaoHeader { get; } = new();

    public SynchronizedCommand BtnConfigVeiculo { get; }

    public SynchronizedCommand BtnConfigSecoes { get; }

    public SynchronizedCommand BtnConfigBarraDeLuz { get; }

    public SynchronizedCommand BtnConfigTanque { get; }

    public SynchronizedCommand BtnConfigAplicativo { get; }

    public SynchronizedCommand BtnConfigGps { get; }
}
