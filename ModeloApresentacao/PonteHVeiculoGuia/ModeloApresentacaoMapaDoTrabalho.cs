using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Mapa3DLight.Avalonia;
using Solribex.Maquina.Cadastro.Mapas.Avalonia;
using Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;

/// <summary>
/// Another version's work map: the current work's recorded points, coloured by their dose error (up to 5% green,
/// up to 10% yellow, beyond red); they change as the sessions' controllers step.
/// </summary>
public class ModeloApresentacaoMapaDoTrabalho : ModeloApresentacaoBase, IColecaoDeInformacaoShapePoligono
{
    private readonly TarefaDiaria tarefaDiaria;
    private readonly ModeloAplicacaoControladorPulverizacao[] controladores;

    public ModeloApresentacaoMapaDoTrabalho(TarefaDiaria tarefaDiaria, Dispositivo dispositivo)
    {
        this.tarefaDiaria = tarefaDiaria;
        controladores = dispositivo.Sessoes.Select(s => s.ControladorPulverizacao).ToArray();
    }

    public IReadOnlyList<PontoDoMapa> Pontos =>
        tarefaDiaria.TrabalhoAtual.Pontos.Select(p => new PontoDoMapa(p.Latitude, p.Longitude, Cor(Math.Abs(p.ErroDose)))).ToList();

    /// <summary>Raised, from the controllers' timer, each time one of them steps.</summary>
    public event Action? Alterada
    {
        add
        {
            foreach (var controlador in controladores) controlador.Atualizado += value;
        }
        remove
        {
            foreach (var controlador in controladores) controlador.Atualizado -= value;
        }
    }

    /// <summary>The view hands over the monitor of the devices working per application; the map does not use it.</summary>
    public void SetMonitorDispositivos(MonitorDispositivos? monitorDispositivos)
    {
    }

    private static Color Cor(float erro) =>
        erro <= 5 ? Color.FromRgb(0x76, 0xFD, 0x9E) : erro <= 10 ? Color.FromRgb(0xFF, 0xED, 0xB2) : Color.FromRgb(0xFF, 0x57, 0x5D);
}
