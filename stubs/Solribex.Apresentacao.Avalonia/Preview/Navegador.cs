// Stand-in for the maker's screen navigator: shows one screen at a time in the window, chosen by its model type.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Avalonia.Controls;
using Microsoft.Extensions.DependencyInjection;

namespace Solribex.Apresentacao.Avalonia.Preview;

public sealed class Navegador
{
    private readonly IServiceProvider servicos;
    private readonly ContentControl janela;
    private readonly Dictionary<Type, Type> telasPorModelo = new();
    private readonly Stack<(Control Tela, TaskCompletionSource<object?> Fim, IServiceScope Escopo)> pilha = new();

    public Navegador(IServiceProvider servicos, ContentControl janela, IEnumerable<Type> telas)
    {
        this.servicos = servicos;
        this.janela = janela;
        foreach (var tela in telas)
        {
            var modelo = TipoDoModelo(tela);
            if (modelo != null) telasPorModelo.TryAdd(modelo, tela);
        }
        Atual = this;
    }

    public static Navegador Atual { get; private set; }

    public object Resolver(Type tipo) => ActivatorUtilities.GetServiceOrCreateInstance(servicos, tipo);

    public T Resolver<T>() => (T)Resolver(typeof(T));

    public bool PodeAbrir(Type modelo) => telasPorModelo.ContainsKey(modelo);

    /// <summary>Opens the screen registered for the model type, in a scope of its own; the task ends with its result when it closes.</summary>
    public Task<object?> Abrir(Type modelo, object? parametro)
    {
        var escopo = servicos.CreateScope();
        var tela = (Control)ActivatorUtilities.GetServiceOrCreateInstance(escopo.ServiceProvider, telasPorModelo[modelo]);
        var fim = new TaskCompletionSource<object?>();
        pilha.Push((tela, fim, escopo));
        (tela as ITelaComParametro)?.Abrir(parametro);
        janela.Content = tela;
        return fim.Task;
    }

    /// <summary>Closes the screen on top, disposing what its scope made, and shows the one that opened it.</summary>
    public void Voltar(object? resultado)
    {
        if (pilha.Count < 2) return;
        var (_, fim, escopo) = pilha.Pop();
        janela.Content = pilha.Peek().Tela;
        escopo.Dispose();
        fim.TrySetResult(resultado);
    }

    private static Type? TipoDoModelo(Type tela)
    {
        for (var t = tela; t != null; t = t.BaseType)
        {
            if (t.IsGenericType && t.Namespace == typeof(Navegador).Namespace && t.Name.StartsWith("UserControl"))
                return t.GetGenericArguments()[0];
        }
        return null;
    }
}

public interface ITelaComParametro
{
    void Abrir(object? parametro);
}
