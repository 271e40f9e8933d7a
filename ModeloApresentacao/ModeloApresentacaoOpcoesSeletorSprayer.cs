using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer;

/// <summary>
/// Controller choice: lists the sessions; choosing one opens the selector for its controller type and guidance,
/// or for guidance Nenhum that controller's configuration; a session whose screen is not registered cannot be chosen.
/// </summary>
public class ModeloApresentacaoOpcoesSeletorSprayer : ModeloApresentacaoBase
{
    private readonly Dispositivo dispositivo;

    public ModeloApresentacaoOpcoesSeletorSprayer(Dispositivo dispositivo)
    {
        this.dispositivo = dispositivo;
        Sessoes = dispositivo.Sessoes.Select(s => new OpcaoSessao(s, new SynchronizedCommand(
            () => Selecionar(s), () => Navegador.Atual?.PodeAbrir(ModeloDoSeletor(s)) == true))).ToList();
    }

    public IReadOnlyList<OpcaoSessao> Sessoes { get; }

    private Task Selecionar(SessaoDoDispositivo sessao)
    {
        dispositivo.SessaoAtual = sessao;
        return Navegador.Atual.Abrir(ModeloDoSeletor(sessao), sessao);
    }

    /// <summary>The model of the screen a session opens: its selector, or for guidance Nenhum its configuration.</summary>
    private static Type ModeloDoSeletor(SessaoDoDispositivo sessao)
    {
        var ponteH = sessao.TipoControlador == IdentidadeTipoControlador.PonteH;
        return sessao.Guia switch
        {
            TipoGuia.VeiculoGuia when ponteH => typeof(ModeloApresentacaoConfiguracaoPulverizacaoPonteHVeiculoGuia),
            TipoGuia.VeiculoGuia3D when ponteH => typeof(ModeloApresentacaoConfiguracaoPulverizacaoPonteHVeiculoGuia3D),
            TipoGuia.VeiculoGuia => typeof(ModeloApresentacaoConfiguracaoPulverizacaoTransistorVeiculoGuia),
            TipoGuia.VeiculoGuia3D => typeof(ModeloApresentacaoConfiguracaoPulverizacaoTransistorVeiculoGuia3D),
            _ when ponteH => typeof(ModeloApresentacaoConfiguracaoSprayerPonteHVeiculoNenhum),
            _ => typeof(ModeloApresentacaoConfiguracaoSprayerTransistorVeiculoNenhum),
        };
    }
}

/// <summary>One session of the controller choice.</summary>
public sealed record OpcaoSessao(SessaoDoDispositivo Sessao, SynchronizedCommand ComandoSelecionar)
{
    public string Nome => Sessao.Nome;
}
