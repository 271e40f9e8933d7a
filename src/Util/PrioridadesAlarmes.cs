/*
 * Fixed priority labels. AlarmData assigns them and the converters match them by exact string
 * equality, so every side must read these properties.
 */
namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util;


public static class PrioridadesAlarmes
{
    public static string AltaPrioridade
    {
        get
        {
            return "Alta Prioridade";
        }
    }

    public static string MediaPrioridade
    {
        get
        {
            return "Média Prioridade";
        }
    }

    public static string BaixaPrioridade
    {
        get
        {
            return "Baixa Prioridade";
        }
    }
}
