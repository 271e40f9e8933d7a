// Stand-in for the maker's presentation-model base: property change notice and navigation by model type.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Solribex.Presentation.View;

namespace Solribex.Apresentacao.Avalonia.Preview;

public abstract class ModeloApresentacaoBase : INotifyPropertyChanged
{
    protected ModeloApresentacaoBase()
    {
        ComandoVoltar = new SynchronizedCommand(FuncaoVoltar);
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public SynchronizedCommand ComandoVoltar { get; }

    public SynchronizedCommand VoltarCommand => ComandoVoltar;

    /// <summary>Set where a menu shows this screen inside itself: returns to that menu and gives true, or gives false when no menu shows it.</summary>
    public Func<bool>? VoltarAoMenu { get; set; }

    /// <summary>Returns to the menu that shows this screen, else closes it and returns to the one that opened it.</summary>
    public virtual Task FuncaoVoltar()
    {
        if (VoltarAoMenu?.Invoke() != true) Navegador.Atual.Voltar(null);
        return Task.CompletedTask;
    }

    /// <summary>Receives the parameter the screen was opened with.</summary>
    public virtual void Abrir(object? parametro)
    {
    }

    /// <summary>A button whose screen is not in this code: it cannot execute.</summary>
    protected static SynchronizedCommand ComandoSemTela() => new(() => { }, () => false);

    /// <summary>Opens the screen of TModelo with the parameter given; it can execute while that screen is registered.</summary>
    protected static SynchronizedCommand ComandoAbrir<TModelo>(Func<object?>? parametro = null)
        => new(() => Abrir<TModelo>(parametro?.Invoke()), PodeAbrir<TModelo>);

    protected static bool PodeAbrir<TModelo>() => Navegador.Atual?.PodeAbrir(typeof(TModelo)) == true;

    protected static Task Abrir<TModelo>(object? parametro = null) => Navegador.Atual.Abrir(typeof(TModelo), parametro);

    protected static void Fechar(object? resultado) => Navegador.Atual.Voltar(resultado);

    /// <summary>Runs on the UI thread: the controllers report from their timer's thread.</summary>
    protected static void NaInterface(Action acao) => global::Avalonia.Threading.Dispatcher.UIThread.Post(acao);

    protected void OnPropertyChanged([CallerMemberName] string? nome = null)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nome));

    protected bool Set<T>(ref T campo, T valor, [CallerMemberName] string? nome = null)
    {
        if (EqualityComparer<T>.Default.Equals(campo, valor)) return false;
        campo = valor;
        OnPropertyChanged(nome);
        return true;
    }
}

public static class TaskExtensions
{
    /// <summary>Continues on the caller's (UI) context.</summary>
    public static System.Runtime.CompilerServices.ConfiguredTaskAwaitable WithSync(this Task tarefa) => tarefa.ConfigureAwait(true);
}
