using System;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Xunit;
using PonteH = Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia;

namespace Sprayer.Tests;

/// <summary>The screens of other versions, which nothing opens, load their markup with their models from the container.</summary>
public class OutrasVersoesTestes
{
    [AvaloniaTheory]
    [InlineData(typeof(ApresentacaoTelaSelecaoInstalarSprayer))]
    [InlineData(typeof(Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.OpcoesInstalacao.ApresentacaoTelaSelecaoInstalacao))]
    [InlineData(typeof(Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.OpcaoInstalacao.ApresentacaoTelaSelecaoConfiguracaoGps))]
    [InlineData(typeof(Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.OpcoesDados.ApresentacaoTelaSelecaoDados))]
    [InlineData(typeof(Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.OpcoesOperacao.ApresentacaoTelaSelecaoOperacao))]
    [InlineData(typeof(PonteH.ApresentacaoSeletorSprayerPonteHVeiculoGuia))]
    [InlineData(typeof(PonteH.ApresentacaoMapaDoTrabalho))]
    [InlineData(typeof(PonteH.ApresentacaoSistemaInformacao))]
    [InlineData(typeof(Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TransistorVeiculoGuia.ApresentacaoConfiguracaoSprayerTransistorVeiculoGuia))]
    public void TelaDeOutraVersaoAbreComSeuModelo(Type tipo)
    {
        var janela = Inicio.Abrir();
        var sessao = Inicio.Resolver<Dispositivo>().Sessoes.First(s => s.Guia == TipoGuia.VeiculoGuia);

        var tela = (Control)Navegador.Atual.Resolver(tipo);
        if (tela is PonteH.ApresentacaoSeletorSprayerPonteHVeiculoGuia seletor) seletor.Abrir(sessao);
        janela.Content = tela;
        Inicio.Processar(janela);

        Assert.NotEmpty(tela.GetVisualDescendants());
        var modelo = tipo.GetProperty("ModeloApresentacao")?.GetValue(tela);
        Assert.Same(modelo, tela.DataContext);
        (tela as IDisposable)?.Dispose();
        sessao.ControladorPulverizacao.Desconectar();
        janela.Close();
    }
}
