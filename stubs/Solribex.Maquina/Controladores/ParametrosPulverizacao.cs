// Stand-in for the maker's spraying controller parameters: what the screens save, kept in memory for the run.
using System.ComponentModel;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;

public class ParametrosPulverizacao : INotifyPropertyChanged
{
    /// <summary>Raised with no name when an edit starts on this copy: any value may have changed.</summary>
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>Doses (L/ha) of the three-dose screen; Dose1 is the dose applied.</summary>
    public float? Dose1 { get; set; } = 100;

    public float? Dose2 { get; set; }

    public float? Dose3 { get; set; }

    /// <summary>Tank capacity (L).</summary>
    public float CapacidadeTanque { get; set; } = 2000;

    /// <summary>Tank level (L) at which the low-tank alarm is raised.</summary>
    public float LitrosNivelAlarme { get; set; } = 200;

    /// <summary>Product in the tank (L); starts full.</summary>
    public double NivelTanque { get; set; } = 2000;

    /// <summary>Nozzle flow at 3 bar (L/min).</summary>
    public float? VazaoDoBico3BAR { get; set; }

    /// <summary>Minimum flow (L/min) the regulating valve can hold; below it the valve stays at this flow and the flow alarm is raised.</summary>
    public float VazaoMinimaLitrosPorMinuto { get; set; } = 10;

    /// <summary>Regulating valve: minimum current (%).</summary>
    public float CorrenteMinimaValvula { get; set; } = 20;

    /// <summary>Regulating valve: maximum current (%).</summary>
    public float CorrenteMaximaValvula { get; set; } = 80;

    /// <summary>Regulating valve: error level for shutting down (%).</summary>
    public float NivelErroDesligamentoValvula { get; set; } = 10;

    public bool RetornoCalibrado { get; set; }

    /// <summary>Flow meter pulses per litre.</summary>
    public float PulsosPorLitro { get; set; } = 600;

    public string NomeDoProduto { get; set; } = string.Empty;

    /// <summary>Simulated speed (km/h).</summary>
    public float VelocidadeDeSimulacao { get; set; } = 18;

    /// <summary>Boom width (m).</summary>
    public float LarguraBarra { get; set; } = 24;

    public int QuantidadeSecoes { get; set; } = 5;

    public ParametrosPulverizacao Copiar() => (ParametrosPulverizacao)MemberwiseClone();

    internal void Recarregado() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
}
