namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util;

/// <summary>
/// Every member has an explicit number, so reordering members keeps their values. Zero is Nenhum,
/// which is also what an unassigned OpcoesMenuTelas field holds.
/// </summary>
public enum OpcoesMenuTelas
{
    /// <summary>
    /// Generic constant to just fill a column or a row with a button but none of them are associated with the button fuction
    /// </summary>
    Nenhum = 0,

    TelaValvulaReguladora = 1,

    TelaSetupInicial = 2,

    TelaInformacaoSistema = 3,

    TelaStatusSistema = 4,

    TelaSetupVeiculo = 5,

    TelaSecoesVeiculo = 6,

    TelaBicosVeiculo = 7,

    TelaBarraDeLuzVeiculo = 8,

    TelaInformacaoGps = 9,

    TelaConfiguracaoGps = 10,

    TelaAntenaGps = 11,

    TelaImplementoGps = 12,

    TelaSecaoCentralGps = 13,

    TelaFluxometroConfiguracao = 14,
    
    TelaDoseConfiguracao = 15,

    TelaCalibrarConfiguracao = 16,

    TelaRelatorioDados = 17,

    TelaMapaDados = 18,

    TelaConfiguracaoTanque = 19,

    TelaConfigurarOTanque = 20,

    TelaAlarmes = 21,
    
    TelaOperacao = 22


}
