using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasMenus;

/// <summary>Menu Relatório of a work: its name; Mapa, Indicadores and Alarmes of that work.</summary>
public class ModeloApresentacaoTelaSelecaoMenuRelatorio : ModeloApresentacaoBase
{
    private readonly TarefaDiaria tarefaDiaria;
    private IdentidadeTrabalho? trabalho;
    private string nomeTrabalho = string.Empty;

    public ModeloApresentacaoTelaSelecaoMenuRelatorio(TarefaDiaria tarefaDiaria)
    {
        this.tarefaDiaria = tarefaDiaria;
        ComandoMapa = ComandoAbrir<ModeloApresentacaoMapaDoTrabalho>(() => trabalho);
        ComandoIndicadores = ComandoAbrir<ModeloApresentacaoRelatorio>(() => trabalho);
        ComandoAlarmes = ComandoAbrir<ModeloApresentacaoListaDeAlarmes>(() => trabalho);
    }

    public string NomeTrabalho
    {
        get => nomeTrabalho;
        private set => Set(ref nomeTrabalho, value);
    }

    public SynchronizedCommand ComandoMapa { get; }

    public SynchronizedCommand ComandoIndicadores { get; }

    public SynchronizedCommand ComandoAlarmes { get; }

    public override void Abrir(object? parametro)
    {
        trabalho = (IdentidadeTrabalho)parametro!;
        NomeTrabalho = tarefaDiaria.Buscar(trabalho)?.Nome ?? string.Empty;
    }
}
