// Stand-in for the maker's guidance vehicle application model: the simulated vehicle (GPS) of a session.
using System;
using System.Globalization;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;

/// <summary>
/// A vehicle driving back and forth over a field: straight passes of <see cref="ParametrosVeiculoGuia.ComprimentoPassada"/>
/// metres along <see cref="ParametrosVeiculoGuia.RumoInicial"/>, joined by half-circle turns that shift it one pass width
/// to the right. On a pass it weaves up to <see cref="DesvioMaximo"/> either side of the pass line, once every
/// <see cref="CicloDesvio"/> metres. Coupled to a spraying controller, it is moved by that controller's timer and takes its speed from it.
/// </summary>
public class ModeloAplicacaoControladorVeiculoGuia
{
    private const double MetrosPorGrauLatitude = 111_320;

    /// <summary>How far the vehicle weaves off its pass line (m).</summary>
    public const double DesvioMaximo = 0.15;

    /// <summary>Metres run along a pass for one weave.</summary>
    public const double CicloDesvio = 40;

    private readonly object trava = new();
    private ModeloAplicacaoControladorPulverizacao? dono;

    // Where the vehicle is: pass number, metres run in the current stretch (pass or turn), turning or not.
    private int passada;
    private double percorrido;
    private bool emManobra;
    private TimeSpan tempoConectado;

    public ParametrosVeiculoGuia Parametros { get; } = new();

    /// <summary>The GPS connection; null until connected.</summary>
    public ControladorVeiculoGuia? Controlador { get; private set; }

    /// <summary>Raised after each step and each connection change (on the timer's thread for steps).</summary>
    public event Action? Atualizado;

    /// <summary>Moves the vehicle by what it runs in <paramref name="decorrido"/> at the simulated speed.</summary>
    public void Avancar(TimeSpan decorrido)
    {
        lock (trava)
        {
            if (Controlador is null || decorrido <= TimeSpan.Zero)
            {
                return;
            }

            tempoConectado += decorrido;
            float velocidade = Math.Max(0, Parametros.VelocidadeDeSimulacao);
            double metros = velocidade / 3.6 * decorrido.TotalSeconds;
            double comprimento = Math.Max(1, Parametros.ComprimentoPassada);
            double comprimentoManobra = Math.PI * Math.Max(1, Parametros.LarguraPassada) / 2;

            percorrido += metros;
            while (percorrido >= (emManobra ? comprimentoManobra : comprimento))
            {
                percorrido -= emManobra ? comprimentoManobra : comprimento;
                if (emManobra)
                {
                    passada++;
                }

                emManobra = !emManobra;
            }

            Controlador.StatusControlador = Status(velocidade);
        }

        Atualizado?.Invoke();
    }

    internal void Acoplar(ModeloAplicacaoControladorPulverizacao controlador)
    {
        if (dono is not null)
        {
            throw new InvalidOperationException("O veículo já pertence a um controlador de pulverização.");
        }

        dono = controlador;
        Parametros.Fonte = controlador.Parametros;
    }

    /// <summary>Connects the GPS; the spraying controller it is coupled to connects it and moves it on its timer.</summary>
    internal void Conectar()
    {
        lock (trava)
        {
            if (Controlador is not null)
            {
                return;
            }

            passada = 0;
            percorrido = 0;
            emManobra = false;
            tempoConectado = TimeSpan.Zero;
            Controlador = new ControladorVeiculoGuia(Status(Math.Max(0, Parametros.VelocidadeDeSimulacao)));
        }

        Atualizado?.Invoke();
    }

    internal void Desconectar()
    {
        lock (trava)
        {
            Controlador = null;
        }

        Atualizado?.Invoke();
    }

    private StatusVeiculoGuia Status(float velocidade)
    {
        double largura = Math.Max(1, Parametros.LarguraPassada);
        double comprimento = Math.Max(1, Parametros.ComprimentoPassada);
        double raio = largura / 2;
        bool ida = passada % 2 == 0;

        // Field frame: y along the passes (RumoInicial), x across them to the right; heading relative to RumoInicial.
        double x = passada * largura;
        double y;
        double rumoRelativo;
        if (!emManobra)
        {
            y = ida ? percorrido : comprimento - percorrido;
            x += DesvioMaximo * Math.Sin(2 * Math.PI * percorrido / CicloDesvio);
            rumoRelativo = ida ? 0 : 180;
        }
        else
        {
            double angulo = percorrido / raio;
            x += raio - raio * Math.Cos(angulo);
            y = ida ? comprimento + raio * Math.Sin(angulo) : -raio * Math.Sin(angulo);
            rumoRelativo = ida ? angulo * 180 / Math.PI : 180 - angulo * 180 / Math.PI;
        }

        double rumo = Parametros.RumoInicial * Math.PI / 180;
        double leste = y * Math.Sin(rumo) + x * Math.Cos(rumo);
        double norte = y * Math.Cos(rumo) - x * Math.Sin(rumo);
        double latitude = Parametros.LatitudeInicial + norte / MetrosPorGrauLatitude;
        double longitude = Parametros.LongitudeInicial + leste / (MetrosPorGrauLatitude * Math.Cos(Parametros.LatitudeInicial * Math.PI / 180));

        // The distance from the line of the current pass, across the passes: the weave on a pass, the turn's own while turning.
        float erroEntreLinhas = (float)((x - passada * largura) * 100);

        // The ground rises gently along the passes (1 m per 100 m).
        double altitude = Parametros.AltitudeInicial + y / 100;

        // Satellites in view swing between 6 and 12 over five minutes; PDOP and fix quality follow them.
        int satelites = 9 + (int)Math.Round(3 * Math.Sin(2 * Math.PI * tempoConectado.TotalSeconds / 300));
        float pdop = MathF.Round(20f / satelites, 1);
        QualidadeGps qualidade = satelites >= 10 ? QualidadeGps.RtkFixo
            : satelites >= 8 ? QualidadeGps.Dgps
            : satelites >= 4 ? QualidadeGps.Gps
            : QualidadeGps.Invalida;

        return new StatusVeiculoGuia(
            new PosicaoGps(latitude, longitude, altitude),
            ((Parametros.RumoInicial + rumoRelativo) % 360 + 360) % 360,
            velocidade,
            satelites,
            pdop,
            qualidade,
            erroEntreLinhas);
    }
}

public class ParametrosVeiculoGuia
{
    private float velocidadeDeSimulacao = 18;

    /// <summary>Simulated speed (km/h); a vehicle coupled to a spraying controller shares that controller's.</summary>
    public float VelocidadeDeSimulacao
    {
        get => Fonte?.VelocidadeDeSimulacao ?? velocidadeDeSimulacao;
        set
        {
            if (Fonte is not null)
            {
                Fonte.VelocidadeDeSimulacao = value;
            }
            else
            {
                velocidadeDeSimulacao = value;
            }
        }
    }

    /// <summary>Length of a field pass (m).</summary>
    public float ComprimentoPassada { get; set; } = 400;

    /// <summary>Distance between neighbouring passes (m).</summary>
    public float LarguraPassada { get; set; } = 24;

    /// <summary>Heading of the first pass (degrees from north, clockwise).</summary>
    public float RumoInicial { get; set; }

    public double LatitudeInicial { get; set; } = -24.9555;

    public double LongitudeInicial { get; set; } = -53.4552;

    public double AltitudeInicial { get; set; } = 781;

    internal ParametrosPulverizacao? Fonte { get; set; }
}

/// <summary>The GPS connection of a guidance vehicle.</summary>
public class ControladorVeiculoGuia
{
    internal ControladorVeiculoGuia(StatusVeiculoGuia status)
    {
        StatusControlador = status;
    }

    /// <summary>The last GPS reading; replaced at each step.</summary>
    public StatusVeiculoGuia StatusControlador { get; internal set; }
}

/// <summary>A GPS reading. Heading in degrees from north, speed in km/h; the distance from the pass line in cm (to the right positive).</summary>
public sealed record StatusVeiculoGuia(PosicaoGps Posicao, double Heading, float Velocidade, int NumSatelites, float PDop, QualidadeGps Qualidade, float ErroEntreLinhas);

/// <summary>A position: latitude and longitude in decimal degrees, altitude in metres.</summary>
public sealed record PosicaoGps(double Latitude, double Longitude, double Altitude)
{
    /// <summary>Latitude in degrees, minutes and seconds, e.g. 24°57'19.8" S.</summary>
    public string LatitudeArcMeasurement => GrausMinutosSegundos(Latitude, "N", "S");

    /// <summary>Longitude in degrees, minutes and seconds, e.g. 53°27'18.7" W.</summary>
    public string LongitudeArcMeasurement => GrausMinutosSegundos(Longitude, "E", "W");

    private static string GrausMinutosSegundos(double graus, string positivo, string negativo)
    {
        double decimosDeSegundo = Math.Round(Math.Abs(graus) * 36_000);
        int inteiros = (int)(decimosDeSegundo / 36_000);
        int minutos = (int)(decimosDeSegundo % 36_000 / 600);
        double segundos = decimosDeSegundo % 600 / 10;
        return string.Format(CultureInfo.InvariantCulture, "{0}°{1:00}'{2:00.0}\" {3}", inteiros, minutos, segundos, graus < 0 ? negativo : positivo);
    }
}

/// <summary>GPS fix quality (after the NMEA GGA indicator).</summary>
public enum QualidadeGps
{
    Invalida = 0,
    Gps = 1,
    Dgps = 2,
    RtkFixo = 4,
    RtkFlutuante = 5
}
