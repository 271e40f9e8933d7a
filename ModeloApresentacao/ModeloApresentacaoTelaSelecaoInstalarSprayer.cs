/*
 * Wires a menu's buttons to the base class's open helpers, passing each target screen its data
 * through a lambda, and gives the view a clock for its header.
 */
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasMenus;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer;

/// <summary>
/// Another version's menu Instalar: Operação and Instalação open this program's menus, Dados the work's report menu;
/// Manutenção has no screen in this code.
/// </summary>
public class ModeloApresentacaoTelaSelecaoInstalarSprayer : ModeloApresentacaoBase
{
    public ModeloApresentacaoTelaSelecaoInstalarSprayer(Dispositivo dispositivo, TarefaDiaria tarefaDiaria)
    {
        BtnOpcaoOperacao = ComandoAbrir<ModeloApresentacaoTelaSelecaoMenuOperacao>();
        // TiposControlador is read inside the lambda, so the installation menu gets the types as
        // they are when the lambda runs.
        BtnOpcaoInstalacao = ComandoAbrir<ModeloApresentacaoTelaSelecaoMenuInstalacao>(() => dispositivo.TiposControlador);
        BtnOpcaoManutencao = ComandoSemTela();
        // Same target and argument as the home screen's Relatorio button; TrabalhoAtual is read
        // when the lambda runs.
        BtnOpcaoDados = ComandoAbrir<ModeloApresentacaoTelaSelecaoMenuRelatorio>(() => tarefaDiaria.TrabalhoAtual.Identidade);
    }

    /// <summary>
    /// Each menu has its own clock, and its one-second timer ticks only while a view listens to it.
    /// </summary>
    public InformacaoHeader InformacaoHeader { get; } = new();

    public SynchronizedCommand BtnOpcaoOperacao { get; }

    public SynchronizedCommand BtnOpcaoInstalacao { get; }

    public SynchronizedCommand BtnOpcaoManutencao { get; }

    public SynchronizedCommand BtnOpcaoDados { get; }
}
