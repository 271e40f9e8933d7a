// Stand-in for the maker's alarm messages: alarm identities, the spraying alarms and sensors, and the alarm records (apontamentos) a controller raises.
using System;

namespace Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados
{
    /// <summary>The alarms a controller knows; the value is the alarm's number.</summary>
    public enum TipoAlarme
    {
        Nenhum = 0,
        CapacidadeTanqueMinimaLitros = 1,
        VazaoMinimaLitrosPorMinuto = 2
    }

    public sealed record IdentidadeAlarme(TipoAlarme Valor)
    {
        public string Nome => Valor.ToString();
    }
}

namespace Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloPulverizacao.Alarmes
{
    using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;

    public static class FabricaIdentidadeAlarmePulverizacao
    {
        /// <summary>The tank level fell to the alarm litres.</summary>
        public static IdentidadeAlarme CapacidadeTanqueMinimaLitros { get; } = new(TipoAlarme.CapacidadeTanqueMinimaLitros);

        /// <summary>The flow needed is under the minimum flow while spraying.</summary>
        public static IdentidadeAlarme VazaoMinimaLitrosPorMinuto { get; } = new(TipoAlarme.VazaoMinimaLitrosPorMinuto);
    }
}

namespace Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloPulverizacao.Sensores
{
    /// <summary>A reading of the spraying sensors: applied flow (L/min) and speed (km/h).</summary>
    public sealed record SensoresPulverizacao(float VazaoLitrosPorMin, float Velocidade);
}

namespace Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarme
{
    using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;

    public sealed record IdentidadeApontamentoAlarme(IdentidadeAlarme IdentidadeAlarme);

    /// <summary>An alarm raised at a moment, as recorded into the work.</summary>
    public sealed record ApontamentoAlarme(IdentidadeApontamentoAlarme Identidade, DateTime Momento);

    /// <summary>An alarm was raised; <see cref="Dados"/> is what the sensors read then.</summary>
    public sealed record ApontamentoAlarmeAlterada<T>(ApontamentoAlarme ApontamentoAlarme, T Dados);
}

namespace Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarmeResumido
{
    using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;

    public sealed record IdentidadeApontamentoAlarmeResumido(IdentidadeAlarme IdentidadeAlarme);

    /// <summary>The short form of a raised alarm: which one and when.</summary>
    public sealed record ApontamentoAlarmeResumido(IdentidadeApontamentoAlarmeResumido Identidade, DateTime Momento);

    public sealed record ApontamentoAlarmeResumidoAlterada<T>(ApontamentoAlarmeResumido ApontamentoAlarmeResumido, T Dados);
}
