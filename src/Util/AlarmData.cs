namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util;

using System;
using System.Collections.ObjectModel;

using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;

/// <summary>
/// Display-ready alarm record. All text is fixed at construction.
/// </summary>
public readonly struct AlarmData
{
    public AlarmData(IdentidadeAlarme identidadeAlarme, DateTime date, bool alarmeResumido)
    {
        Collection<string> nameOfAlarms = new Collection<string>
        {
            "Nenhum",
            "CapacidadeTanqueMinimaLitros",
            "VazaoMinimaLitrosPorMinuto",
        };

        // Valor indexes the list above, so only 0 to 2 map to a name. Any other value throws.
        this.Name = nameOfAlarms[(int)identidadeAlarme.Valor];
        // Fields are not zero-padded, so 9:07:05 becomes "9:7:5".
        this.Date = $"{date.Day}/{date.Month}/{date.Year}";
        this.Time = $"{date.Hour}:{date.Minute}:{date.Second}";
        // Must run after Name is set, because the priority is looked up from it.
        this.Prioridade = this.GetPrioridade(this.Name);
        this.AlarmeResumido = alarmeResumido;
    }

    public string Name { get; }
    public string Date { get; }
    public string Time { get; }
    public string? Prioridade { get; } = null;
    public bool AlarmeResumido { get; } = false;

    private string GetPrioridade(string nameOfAlarm)
    {
        return nameOfAlarm switch
        {
            "Nenhum" => PrioridadesAlarmes.BaixaPrioridade,
            "CapacidadeTanqueMinimaLitros" => PrioridadesAlarmes.MediaPrioridade,

            "VazaoMinimaLitrosPorMinuto" => PrioridadesAlarmes.AltaPrioridade,

            _ => PrioridadesAlarmes.BaixaPrioridade,
        };
    }
}
