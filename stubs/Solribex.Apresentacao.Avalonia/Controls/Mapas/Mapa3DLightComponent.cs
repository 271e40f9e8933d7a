// Stand-in for the maker's map renderer (Mapa3DLight): a plain control that draws the work's recorded points, with zoom and centre.
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Media;

namespace Solribex.Apresentacao.Mapa3DLight.Avalonia;

/// <summary>What a model can ask of the map.</summary>
public interface IMapa
{
    void Desenhar(IReadOnlyList<PontoDoMapa> pontos);

    void AproximarZoom();

    void AfastarZoom();

    void Centralizar();
}

/// <summary>A recorded point, in degrees, with the colour it is drawn in.</summary>
public readonly record struct PontoDoMapa(double Latitude, double Longitude, Color Cor);

public class Mapa3DLightComponent : Control, IMapa
{
    public static readonly StyledProperty<IMapa?> IMapaProperty =
        AvaloniaProperty.Register<Mapa3DLightComponent, IMapa?>(nameof(IMapa), defaultBindingMode: BindingMode.OneWayToSource);

    private const double MetrosPorGrau = 111_320;
    private IReadOnlyList<PontoDoMapa> pontos = [];
    private double zoom = 1;

    public Mapa3DLightComponent()
    {
        IMapa = this;
        ClipToBounds = true;
    }

    public IMapa? IMapa { get => GetValue(IMapaProperty); set => SetValue(IMapaProperty, value); }

    public double Zoom => zoom;

    public IReadOnlyList<PontoDoMapa> Pontos => pontos;

    public void Desenhar(IReadOnlyList<PontoDoMapa> novos)
    {
        pontos = novos.ToList();
        InvalidateVisual();
    }

    public void AproximarZoom()
    {
        zoom *= 1.5;
        InvalidateVisual();
    }

    public void AfastarZoom()
    {
        zoom /= 1.5;
        InvalidateVisual();
    }

    /// <summary>Back to zoom 1, the last point in the middle.</summary>
    public void Centralizar()
    {
        zoom = 1;
        InvalidateVisual();
    }

    public override void Render(DrawingContext contexto)
    {
        contexto.FillRectangle(new SolidColorBrush(Color.FromRgb(24, 40, 24)), new Rect(Bounds.Size));
        if (pontos.Count == 0) return;
        var centro = pontos[^1];
        var cosLat = Math.Cos(centro.Latitude * Math.PI / 180);
        var extensao = pontos.Max(p => Math.Max(Math.Abs(p.Latitude - centro.Latitude), Math.Abs(p.Longitude - centro.Longitude) * cosLat)) * MetrosPorGrau;
        var escala = zoom * Math.Min(Bounds.Width, Bounds.Height) / 2 / Math.Max(extensao, 50);
        var meio = new Point(Bounds.Width / 2, Bounds.Height / 2);
        foreach (var p in pontos)
        {
            var x = (p.Longitude - centro.Longitude) * cosLat * MetrosPorGrau * escala;
            var y = -(p.Latitude - centro.Latitude) * MetrosPorGrau * escala;
            contexto.DrawEllipse(new SolidColorBrush(p.Cor), null, meio + new Point(x, y), 4, 4);
        }
        contexto.DrawEllipse(Brushes.White, null, meio, 6, 6);
    }
}
