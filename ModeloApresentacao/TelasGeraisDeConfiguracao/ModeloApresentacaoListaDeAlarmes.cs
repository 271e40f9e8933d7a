/*
 * Shows the alarms of the work named when the screen opens, in reverse of their recorded order,
 * seven to a page. Abrir loads the list and goes back to page one. The four commands only set
 * Pagina, whose setter clamps the value and tells the view to read the page's rows again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarme;
using Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;

/// <summary>The alarms recorded in a work, newest first, a page at a time.</summary>
public class ModeloApresentacaoListaDeAlarmes : ModeloApresentacaoBase
{
    public const int AlarmesPorPagina = 7;

    private readonly TarefaDiaria tarefaDiaria;
    private IReadOnlyList<ApontamentoAlarme> alarmes = [];
    private int pagina = 1;

    public ModeloApresentacaoListaDeAlarmes(TarefaDiaria tarefaDiaria)
    {
        this.tarefaDiaria = tarefaDiaria;
        ComandoPrimeiraPagina = new SynchronizedCommand(() => Pagina = 1);
        ComandoPaginaAnterior = new SynchronizedCommand(() => Pagina--);
        ComandoProximaPagina = new SynchronizedCommand(() => Pagina++);
        ComandoUltimaPagina = new SynchronizedCommand(() => Pagina = TotalPaginas);
    }

    /// <summary>
    /// Rounds up and never gives fewer than one page: 0 or 7 alarms give 1 page, 8 give 2.
    /// </summary>
    public int TotalPaginas => Math.Max(1, (alarmes.Count + AlarmesPorPagina - 1) / AlarmesPorPagina);

    /// <summary>The page shown, kept between the first and the last.</summary>
    public int Pagina
    {
        get => pagina;
        set
        {
            // The clamp makes "previous" on page 1 and "next" on the last page do nothing; with 15
            // alarms there are 3 pages, so 4 becomes 3.
            pagina = Math.Clamp(value, 1, TotalPaginas);
            OnPropertyChanged();
            OnPropertyChanged(nameof(AlarmesDaPagina));
        }
    }

    public IReadOnlyList<ApontamentoAlarme> AlarmesDaPagina => alarmes.Skip((Pagina - 1) * AlarmesPorPagina).Take(AlarmesPorPagina).ToList();

    public SynchronizedCommand ComandoPrimeiraPagina { get; }

    public SynchronizedCommand ComandoPaginaAnterior { get; }

    public SynchronizedCommand ComandoProximaPagina { get; }

    public SynchronizedCommand ComandoUltimaPagina { get; }

    public override void Abrir(object? parametro)
    {
        // When Buscar finds no work, the list is empty.
        alarmes = (tarefaDiaria.Buscar((IdentidadeTrabalho)parametro!)?.Alarmes ?? []).Reverse().ToList();
        // The page count must be announced here because it is computed from alarmes and has no
        // setter of its own.
        OnPropertyChanged(nameof(TotalPaginas));
        Pagina = 1;
    }
}
