using System;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.OpcoesOperacao;

/// <summary>
/// Another version's menu Operação: Doses (fixed rate dose), Tanque (tank fill of the current session's controller,
/// else the first session's), Alarmes (the current work's alarm list) and Informação (the system information);
/// Simulação has no screen that this program opens.
/// </summary>
public class ModeloApresentacaoTelaSelecaoOperacao : ModeloApresentacaoBase
{
    public ModeloApresentacaoTelaSelecaoOperacao(Dispositivo dispositivo, TarefaDiaria tarefaDiaria)
    {
        ComandoConfigDose = ComandoAbrir<ModeloApresentacaoDoseTaxaFixa>(() => dispositivo.TiposControlador);
        ComandoConfigTanque = ComandoAbrir<ModeloApresentacaoConfiguracaoTanque>(() =>
        {
            var controlador = (dispositivo.SessaoAtual ?? dispositivo.Sessoes[0]).ControladorPulverizacao;
            return Tuple.Create(controlador.TipoControlador, (float)controlador.Parametros.NivelTanque);
        });
        ComandoSimularTrabalho = ComandoSemTela();
        ComandoListaDeAlarmes = ComandoAbrir<ModeloApresentacaoListaDeAlarmes>(() => tarefaDiaria.TrabalhoAtual.Identidade);
        ComandoInformacaoSistema = ComandoAbrir<PonteHVeiculoGuia.ModeloApresentacaoSistemaInformacaoPonteHVeiculoGuia>();
    }

    public InformacaoHeader InformacaoHeader { get; } = new();

    public SynchronizedCommand ComandoConfigDose { get; }

    public SynchronizedCommand ComandoConfigTanque { get; }

    public SynchronizedCommand ComandoSimularTrabalho { get; }

    public SynchronizedCommand ComandoListaDeAlarmes { get; }

    public SynchronizedCommand ComandoInformacaoSistema { get; }
}
