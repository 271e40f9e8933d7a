/*
 * Checks the home screen: it shows the current work name, operator, vehicle and serial number from
 * the daily task, Gerenciar stays disabled, and its buttons reach the configuration and report
 * menus.
 */
using Avalonia.Headless.XUnit;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasMenus;
using Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;
using Xunit;

namespace Sprayer.Tests;

public class TelaInicialTestes
{
    [AvaloniaFact]
    public void InicioMostraTrabalhoOperadorVeiculoENumeroDeSerieDoCadastro()
    {
        var janela = Inicio.Abrir();
        var cadastro = Inicio.Resolver<TarefaDiaria>();

        var textos = Inicio.Textos(janela);

        Assert.IsType<ApresentacaoTelaInicialSprayer>(janela.Content);
        Assert.Contains(cadastro.TrabalhoAtual.Nome, textos);
        Assert.Contains(cadastro.Operador, textos);
        Assert.Contains(cadastro.Veiculo, textos);
        // The serial number only needs to be part of some label, while the other three values must
        // each equal a whole label.
        Assert.Contains(textos, t => t.Contains(cadastro.NumeroDeSerie));
    }

    [AvaloniaFact]
    public void BotoesDoInicio()
    {
        var janela = Inicio.Abrir();
        Assert.False(Inicio.Botao(janela, "Gerenciar").IsEffectivelyEnabled);
        Inicio.Clicar(janela, "Configurar");
        Assert.IsType<ApresentacaoTelaSelecaoMenuConfiguracao>(janela.Content);
        // Voltar from configuration goes back home, where the Relatorio button is then found.
        Inicio.Clicar(janela, "Voltar");
        Inicio.Clicar(janela, "Relatorio");
        Assert.IsType<ApresentacaoTelaSelecaoMenuRelatorio>(janela.Content);
    }
}
