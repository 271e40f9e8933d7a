// Stand-in for the maker's device (operation module): the controller sessions read from maquina.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo
{
    public class Dispositivo
    {
        public Dispositivo(string arquivo)
        {
            var raiz = JsonDocument.Parse(File.ReadAllText(arquivo)).RootElement;
            Sessoes = raiz.GetProperty("sessoes").EnumerateArray().Select(s => new SessaoDoDispositivo(
                s.GetProperty("nome").GetString()!,
                s.GetProperty("tipoControlador").GetString() == "PonteH" ? IdentidadeTipoControlador.PonteH : IdentidadeTipoControlador.Transistor,
                Enum.Parse<TipoGuia>(s.GetProperty("guia").GetString()!))).ToList();
        }

        /// <summary>The sessions of the file, each controller adding up into the registry's current work.</summary>
        public Dispositivo(string arquivo, TarefaDiaria tarefaDiaria)
            : this(arquivo)
        {
            foreach (var sessao in Sessoes)
            {
                sessao.ControladorPulverizacao.Trabalho = tarefaDiaria.TrabalhoAtual;
            }
        }

        public IReadOnlyList<SessaoDoDispositivo> Sessoes { get; }

        /// <summary>The session chosen last in the controller choice; null until one is chosen.</summary>
        public SessaoDoDispositivo? SessaoAtual { get; set; }

        /// <summary>The current session's spraying controller when it is a T, else the first session's that is.</summary>
        public T Controlador<T>() where T : ModeloAplicacaoControladorPulverizacao
            => SessaoAtual?.ControladorPulverizacao as T ?? Sessoes.Select(s => s.ControladorPulverizacao).OfType<T>().First();

        /// <summary>The current session's spraying controller when it is of the type given, else the first session's of that type.</summary>
        public ModeloAplicacaoControladorPulverizacao Controlador(IdentidadeTipoControlador tipo)
            => SessaoAtual?.TipoControlador == tipo ? SessaoAtual.ControladorPulverizacao : Controladores([tipo]).First();

        /// <summary>The current session's guidance vehicle, else the first session's that has one.</summary>
        public ModeloAplicacaoControladorVeiculoGuia VeiculoGuia()
            => SessaoAtual?.ControladorVeiculoGuia ?? Sessoes.First(s => s.ControladorVeiculoGuia != null).ControladorVeiculoGuia!;

        /// <summary>The controller types of the sessions, each once.</summary>
        public IdentidadeTipoControlador[] TiposControlador => Sessoes.Select(s => s.TipoControlador).Distinct().ToArray();

        /// <summary>The controllers of the sessions whose controller type is one of those given.</summary>
        public IEnumerable<ModeloAplicacaoControladorPulverizacao> Controladores(IEnumerable<IdentidadeTipoControlador> tipos)
            => Sessoes.Where(s => tipos.Contains(s.TipoControlador)).Select(s => s.ControladorPulverizacao);
    }
}

namespace Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados
{
    public enum TipoGuia
    {
        Nenhum,
        VeiculoGuia,
        VeiculoGuia3D
    }

    public class SessaoDoDispositivo
    {
        public SessaoDoDispositivo(string nome, IdentidadeTipoControlador tipoControlador, TipoGuia guia)
        {
            Nome = nome;
            TipoControlador = tipoControlador;
            Guia = guia;
            ControladorVeiculoGuia = guia == TipoGuia.Nenhum ? null : new ModeloAplicacaoControladorVeiculoGuia();
            ControladorPulverizacao = tipoControlador == IdentidadeTipoControlador.PonteH
                ? new ModeloAplicacaoControladorPulverizacaoPonteH(ControladorVeiculoGuia)
                : new ModeloAplicacaoControladorPulverizacaoTransistor(ControladorVeiculoGuia);
        }

        public string Nome { get; }

        public IdentidadeTipoControlador TipoControlador { get; }

        public TipoGuia Guia { get; }

        /// <summary>The spraying controller; its vehicle is <see cref="ControladorVeiculoGuia"/> when the session has guidance.</summary>
        public ModeloAplicacaoControladorPulverizacao ControladorPulverizacao { get; }

        /// <summary>The guidance vehicle, moved by the spraying controller; null for guidance Nenhum.</summary>
        public ModeloAplicacaoControladorVeiculoGuia? ControladorVeiculoGuia { get; }
    }
}
