namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util;

/// <summary>The screens the PonteH guidance selector (ModuloPrincipal) switches between on ShowScreenAction.</summary>
public enum TiposTelas
{
    ApresentacaoConfiguracao,

    ApresentacaoNavegacao,

    ApresentacaoDadosRelatorio,

    ApresentacaoTanque,

    ApresentacaoTanqueConfigurar,

    ApresentacaoAlarmes,

    ApresentacaoOpcoesControlador
}
