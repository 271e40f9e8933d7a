/*
 * Stores the controller types it is opened with and builds the installation menu's commands:
 * Tanque opens the tank capacity screen, GPS its menu, Veículo the nozzle screen, and three
 * commands come from ComandoSemTela.
 */
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasMenus;

/// <summary>Menu Instalação, for the controller types it is opened with: Tanque, GPS, Veículo.</summary>
public class ModeloApresentacaoTelaSelecaoMenuInstalacao : ModeloApresentacaoBase
{
    private IdentidadeTipoControlador[] tiposControlador = [];

    public ModeloApresentacaoTelaSelecaoMenuInstalacao()
    {
        // The lambda reads the field when it is called, not its value at construction, so Tanque
        // gets the types Abrir stored last. Before any Abrir, it gets the empty array.
        ComandoTanque = ComandoAbrir<ModeloApresentacaoConfiguracaoCapacidadeTanque>(() => tiposControlador);
        ComandoGps = ComandoAbrir<ModeloApresentacaoTelaSelecaoMenuGps>();
        ComandoVeiculo = ComandoAbrir<ModeloApresentacaoVeiculoConfiguracaoBicosPonteHVeiculoGuia>();
        ComandoSecoes = ComandoSemTela();
        ComandoBarraLuz = ComandoSemTela();
        ComandoAplicativo = ComandoSemTela();
    }

    public SynchronizedCommand ComandoTanque { get; }

    public SynchronizedCommand ComandoGps { get; }

    public SynchronizedCommand ComandoVeiculo { get; }

    public SynchronizedCommand ComandoSecoes { get; }

    public SynchronizedCommand ComandoBarraLuz { get; }

    public SynchronizedCommand ComandoAplicativo { get; }

    /// <summary>
    /// Any parameter that is not an IdentidadeTipoControlador[] throws InvalidCastException here.
    /// </summary>
    public override void Abrir(object? parametro) => tiposControlador = (IdentidadeTipoControlador[])parametro!;
}
