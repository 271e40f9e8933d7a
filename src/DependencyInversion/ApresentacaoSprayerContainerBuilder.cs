using System.Collections.Generic;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia3D;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoNenhum;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasMenus;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TransistorVeiculoGuia;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TransistorVeiculoGuia3D;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TransistorVeiculoNenhum;
using Solribex.Infraestrutura.Dependency;
using ApresentacaoMapaDoTrabalho = Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasGeraisDeConfiguracao.ApresentacaoMapaDoTrabalho;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.DependencyInversion;

public class ApresentacaoSprayerContainerBuilder : ImmutableContainerBuilder
{
    public ApresentacaoSprayerContainerBuilder() : base(GetRegistrations())
    {
    }

    private static IEnumerable<ContainerRegistration> GetRegistrations()
    {
        yield return CreateTransient<ApresentacaoOpcoesSeletorSprayer>();
        yield return CreateTransient<ApresentacaoTelaInicialSprayer>();
        
        yield return CreateTransient<ApresentacaoTelaSelecaoMenuConfiguracao>();
        yield return CreateTransient<ApresentacaoTelaSelecaoMenuInstalacao>();
        yield return CreateTransient<ApresentacaoTelaSelecaoMenuOperacao>();
        yield return CreateTransient<ApresentacaoTelaSelecaoMenuGps>();
        yield return CreateTransient<ApresentacaoTelaSelecaoMenuRelatorio>();
        
        yield return CreateTransient<ApresentacaoConfiguracaoTanque>();
        yield return CreateTransient<ApresentacaoConfiguracaoCapacidadeTanque>();
        yield return CreateTransient<ApresentacaoDoseTaxaFixa>();
        yield return CreateTransient<ApresentacaoVeiculoConfiguracaoBicosPonteHVeiculoGuia>();
        yield return CreateTransient<ApresentacaoListaDeAlarmes>();
        yield return CreateTransient<ApresentacaoRelatorio>();
        yield return CreateTransient<ApresentacaoMapaDoTrabalho>();
              
        yield return CreateTransient<ApresentacaoSeletorSprayerPonteHVeiculoGuia3D>();
        yield return CreateTransient<ApresentacaoNavegacaoSprayer3DPonteHVeiculoGuia>();
        
        yield return CreateTransient<ApresentacaoSeletorSprayerTransistorVeiculoGuia3D>();
        yield return CreateTransient<ApresentacaoNavegacaoSprayer3DTransistorVeiculoGuia>();   
        
        // yield return CreateTransient<ApresentacaoSeletorSprayerPonteHVeiculoGuia>();
        yield return CreateTransient<ApresentacaoNavegacaoSprayer2DPonteHVeiculoGuia>();
        
        yield return CreateTransient<ApresentacaoSeletorSprayerTransistorVeiculoGuia>();
        yield return CreateTransient<ApresentacaoNavegacaoSprayer2DTransistorVeiculoGuia>();   
        
        yield return CreateTransient<ApresentacaoConfiguracaoSprayerPonteHVeiculoNenhum>();
        yield return CreateTransient<ApresentacaoConfiguracaoSprayerTransistorVeiculoNenhum>();

    }
}
