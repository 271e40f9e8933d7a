using Solribex.Apresentacao.Avalonia.Preview;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarme;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloPulverizacao.Sensores;
using Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;

/// <summary>
/// The current work's alarms, a page at a time: only those of the alarm type chosen (none chosen: all), sorted by
/// the column chosen last (<see cref="SortColumnName"/>); while shown, an alarm the PonteH controller raises is listed at once.
/// </summary>
public class ModeloApresentacaoListaDeAlarmes : ModeloApresentacaoBase, IDisposable
{
    public const int AlarmesPorPagina = 6;

    private readonly TarefaDiaria tarefaDiaria;
    private readonly ModeloAplicacaoControladorPulverizacaoPonteH controlador;
    private string? tipoDeAlarmeSelecionado;
    private string? sortColumnName;
    private bool descendente;
    private int currentPage = 1;
    private int totalPages = 1;
    private Func<ApontamentoAlarme, object> criarItem = alarme => alarme;
    private IList paginacaoAlarmes = new ObservableCollection<ApontamentoAlarme>();

    public ModeloApresentacaoListaDeAlarmes(TarefaDiaria tarefaDiaria, ModeloAplicacaoControladorPulverizacaoPonteH controlador)
    {
        this.tarefaDiaria = tarefaDiaria;
        this.controlador = controlador;
        TiposDeAlarme = Enum.GetValues<TipoAlarme>().Where(t => t != TipoAlarme.Nenhum).Select(t => new IdentidadeAlarme(t).Nome).Prepend("---").ToArray();
        ComandoFirstPage = new SynchronizedCommand(() => IrPara(1));
        ComandoPreviousPage = new SynchronizedCommand(() => IrPara(CurrentPage - 1));
        ComandoNextPage = new SynchronizedCommand(() => IrPara(CurrentPage + 1));
        ComandoLastPage = new SynchronizedCommand(() => IrPara(TotalPages));
    }

    /// <summary>
    /// How the screen shows an alarm: a row of <typeparamref name="TLinha"/> (Name, Date, Time, Prioridade), whose
    /// properties the grid sorts by. Until the screen says, the alarm itself.
    /// </summary>
    public void DefinirLinhas<TLinha>(Func<ApontamentoAlarme, TLinha> criar)
    {
        criarItem = alarme => criar(alarme)!;
        PaginacaoAlarmes = new ObservableCollection<TLinha>();
    }

    /// <summary>"---" (no filter) and the alarm types.</summary>
    public IReadOnlyList<string> TiposDeAlarme { get; }

    public string? TipoDeAlarmeSelecionado { get => tipoDeAlarmeSelecionado; set => Set(ref tipoDeAlarmeSelecionado, value); }

    /// <summary>The row property the pages are sorted by; choosing the same column again reverses the order, as the grid does.</summary>
    public string? SortColumnName
    {
        get => sortColumnName;
        set
        {
            descendente = value == sortColumnName && !descendente;
            sortColumnName = value;
            OnPropertyChanged();
        }
    }

    /// <summary>The rows of the current page.</summary>
    public IList PaginacaoAlarmes { get => paginacaoAlarmes; private set => Set(ref paginacaoAlarmes, value); }

    public int CurrentPage { get => currentPage; private set => Set(ref currentPage, value); }

    public int TotalPages { get => totalPages; private set => Set(ref totalPages, value); }

    public SynchronizedCommand ComandoFirstPage { get; }

    public SynchronizedCommand ComandoPreviousPage { get; }

    public SynchronizedCommand ComandoNextPage { get; }

    public SynchronizedCommand ComandoLastPage { get; }

    /// <summary>Reads the work's alarms again and shows the current page (kept within the pages there are); then follows the controller's alarms until <see cref="Dispose"/>.</summary>
    public void LoadPagedItems()
    {
        controlador.AlarmeAlterado -= AoAlarmar;
        controlador.AlarmeAlterado += AoAlarmar;
        IEnumerable<object> itens = tarefaDiaria.TrabalhoAtual.Alarmes
            .Where(a => tipoDeAlarmeSelecionado is null || a.Identidade.IdentidadeAlarme.Nome == tipoDeAlarmeSelecionado)
            .Select(criarItem);
        if (sortColumnName is { } coluna)
        {
            itens = descendente ? itens.OrderByDescending(i => Valor(i, coluna)) : itens.OrderBy(i => Valor(i, coluna));
        }

        var lista = itens.ToList();
        TotalPages = Math.Max(1, (lista.Count + AlarmesPorPagina - 1) / AlarmesPorPagina);
        CurrentPage = Math.Clamp(CurrentPage, 1, TotalPages);
        PaginacaoAlarmes.Clear();
        foreach (var item in lista.Skip((CurrentPage - 1) * AlarmesPorPagina).Take(AlarmesPorPagina))
        {
            PaginacaoAlarmes.Add(item);
        }
    }

    public void Dispose() => controlador.AlarmeAlterado -= AoAlarmar;

    private void AoAlarmar(ApontamentoAlarmeAlterada<SensoresPulverizacao> alarme) => NaInterface(LoadPagedItems);

    private void IrPara(int pagina)
    {
        CurrentPage = Math.Clamp(pagina, 1, TotalPages);
        LoadPagedItems();
    }

    private static object? Valor(object item, string coluna) => item.GetType().GetProperty(coluna)?.GetValue(item);
}
