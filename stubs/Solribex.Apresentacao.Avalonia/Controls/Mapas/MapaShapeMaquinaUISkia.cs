// Stand-in for the maker's machine map renderer (MapaShapeMaquinaUISkia): a plain control that draws the work's recorded points.
using System;
using System.Collections.Generic;
using Avalonia;
using Avalonia.Threading;
using Solribex.Apresentacao.Mapa3DLight.Avalonia;

namespace Solribex.Maquina.Cadastro.Mapas.Avalonia;

/// <summary>The points a map draws, and word that they changed (raised from any thread).</summary>
public interface IColecaoDeInformacaoShapePoligono
{
    IReadOnlyList<PontoDoMapa> Pontos { get; }

    event Action? Alterada;
}

/// <summary>Draws the collection's points as the map stand-in does; while attached it follows their changes.</summary>
public class MapaShapeMaquinaUISkia : Mapa3DLightComponent
{
    public static readonly StyledProperty<IColecaoDeInformacaoShapePoligono?> ColecaoDeInformacaoShapePoligonoMutableProperty =
        AvaloniaProperty.Register<MapaShapeMaquinaUISkia, IColecaoDeInformacaoShapePoligono?>(nameof(ColecaoDeInformacaoShapePoligonoMutable));

    public static readonly StyledProperty<object?> DispositivosTrabalhandoPorAplicacaoProperty =
        AvaloniaProperty.Register<MapaShapeMaquinaUISkia, object?>(nameof(DispositivosTrabalhandoPorAplicacao));

    public static readonly StyledProperty<bool> InvalidateDrawBooleanProperty =
        AvaloniaProperty.Register<MapaShapeMaquinaUISkia, bool>(nameof(InvalidateDrawBoolean));

    private IColecaoDeInformacaoShapePoligono? seguida;
    private bool anexado;

    public IColecaoDeInformacaoShapePoligono? ColecaoDeInformacaoShapePoligonoMutable
    {
        get => GetValue(ColecaoDeInformacaoShapePoligonoMutableProperty);
        set => SetValue(ColecaoDeInformacaoShapePoligonoMutableProperty, value);
    }

    /// <summary>The devices working per application; this stand-in draws none of them.</summary>
    public object? DispositivosTrabalhandoPorAplicacao
    {
        get => GetValue(DispositivosTrabalhandoPorAplicacaoProperty);
        set => SetValue(DispositivosTrabalhandoPorAplicacaoProperty, value);
    }

    /// <summary>While true the map draws again each time the points change; else it draws them once.</summary>
    public bool InvalidateDrawBoolean
    {
        get => GetValue(InvalidateDrawBooleanProperty);
        set => SetValue(InvalidateDrawBooleanProperty, value);
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == ColecaoDeInformacaoShapePoligonoMutableProperty) Seguir();
    }

    protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
    {
        base.OnAttachedToVisualTree(e);
        anexado = true;
        Seguir();
    }

    protected override void OnDetachedFromVisualTree(VisualTreeAttachmentEventArgs e)
    {
        base.OnDetachedFromVisualTree(e);
        anexado = false;
        Seguir();
    }

    /// <summary>Follows the collection shown while attached, none while detached, and draws its points.</summary>
    private void Seguir()
    {
        var nova = anexado ? ColecaoDeInformacaoShapePoligonoMutable : null;
        if (seguida == nova) return;
        if (seguida != null) seguida.Alterada -= AoAlterar;
        seguida = nova;
        if (seguida != null) seguida.Alterada += AoAlterar;
        Desenhar(seguida?.Pontos ?? []);
    }

    private void AoAlterar() => Dispatcher.UIThread.Post(() =>
    {
        if (InvalidateDrawBoolean && seguida != null) Desenhar(seguida.Pontos);
    });
}
