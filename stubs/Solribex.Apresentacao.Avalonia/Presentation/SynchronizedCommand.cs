// Stand-in for the maker's Solribex.Presentation.View command: runs one execution at a time.
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Solribex.Presentation.View;

public class SynchronizedCommand : ICommand
{
    private readonly Func<object?, Task> executar;
    private readonly Func<bool>? podeExecutar;
    private bool executando;

    public SynchronizedCommand(Func<Task> executar, Func<bool>? podeExecutar = null)
        : this(_ => executar(), podeExecutar)
    {
    }

    public SynchronizedCommand(Action executar, Func<bool>? podeExecutar = null)
        : this(_ => { executar(); return Task.CompletedTask; }, podeExecutar)
    {
    }

    public SynchronizedCommand(Func<object?, Task> executar, Func<bool>? podeExecutar = null)
    {
        this.executar = executar;
        this.podeExecutar = podeExecutar;
    }

    public event EventHandler? CanExecuteChanged;

    public bool CanExecute(object? parameter) => !executando && (podeExecutar?.Invoke() ?? true);

    /// <summary>Runs without blocking the caller; a failure is rethrown on the UI thread.</summary>
    public void Execute(object? parameter) => ExecuteAsync(parameter).ContinueWith(
        falha => global::Avalonia.Threading.Dispatcher.UIThread.Post(() => System.Runtime.ExceptionServices.ExceptionDispatchInfo.Throw(falha.Exception!.InnerException!)),
        TaskContinuationOptions.OnlyOnFaulted);

    public async Task ExecuteAsync(object? parameter)
    {
        if (!CanExecute(parameter)) return;
        executando = true;
        try { await executar(parameter); }
        finally
        {
            executando = false;
            RaiseCanExecuteChanged();
        }
    }

    public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
}
