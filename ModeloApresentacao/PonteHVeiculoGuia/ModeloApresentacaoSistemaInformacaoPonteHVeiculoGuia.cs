/*
 * Exposes the daily task's serial number and the entry assembly's version, cut to three parts, for
 * the screen to show.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using System.Reflection;
using Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;

/// <summary>The terminal's serial number (registry) and the software version (the program's assembly version).</summary>
public class ModeloApresentacaoSistemaInformacaoPonteHVeiculoGuia : ModeloApresentacaoBase
{
    public ModeloApresentacaoSistemaInformacaoPonteHVeiculoGuia(TarefaDiaria tarefaDiaria)
    {
        NumeroSerieDispositivo = tarefaDiaria.NumeroDeSerie;
    }

    public string NumeroSerieDispositivo { get; }

    public string VersionInfo { get; } = Assembly.GetEntryAssembly()?.GetName().Version?.ToString(3) ?? string.Empty;
}
