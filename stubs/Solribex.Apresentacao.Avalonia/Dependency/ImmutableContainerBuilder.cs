// Stand-in for the maker's DI container builder (Solribex.Infraestrutura.Dependency); hands on to Microsoft.Extensions.DependencyInjection.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;

namespace Solribex.Infraestrutura.Dependency;

public sealed record ContainerRegistration(Type Tipo, ServiceLifetime Duracao, object? Instancia = null, Func<IServiceProvider, object>? Fabrica = null);

public class ImmutableContainerBuilder
{
    public ImmutableContainerBuilder(IEnumerable<ContainerRegistration> registrations)
    {
        Registrations = registrations.ToList();
    }

    public IReadOnlyList<ContainerRegistration> Registrations { get; }

    public static ContainerRegistration CreateTransient<T>() where T : class => new(typeof(T), ServiceLifetime.Transient);

    public static ContainerRegistration CreateSingleton<T>(T? instancia = null) where T : class => new(typeof(T), ServiceLifetime.Singleton, instancia);

    /// <summary>One instance for each screen the navigator opens, shared by the screens that screen takes.</summary>
    public static ContainerRegistration CreateScoped<T>() where T : class => new(typeof(T), ServiceLifetime.Scoped);

    public static ContainerRegistration CreateTransient<T>(Func<IServiceProvider, T> fabrica) where T : class => new(typeof(T), ServiceLifetime.Transient, Fabrica: fabrica);

    /// <summary>Builds the container from these registrations plus the ones given.</summary>
    public IServiceProvider Build(IEnumerable<ContainerRegistration> adicionais)
    {
        IServiceCollection servicos = new ServiceCollection();
        foreach (var r in Registrations.Concat(adicionais))
        {
            if (r.Instancia != null) servicos.AddSingleton(r.Tipo, r.Instancia);
            else if (r.Fabrica != null) servicos.Add(new ServiceDescriptor(r.Tipo, r.Fabrica, r.Duracao));
            else servicos.Add(new ServiceDescriptor(r.Tipo, r.Tipo, r.Duracao));
        }
        return servicos.BuildServiceProvider();
    }
}
