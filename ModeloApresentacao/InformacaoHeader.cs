using System;
using System.ComponentModel;
using Avalonia.Threading;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer;

/// <summary>The header's clock: the terminal's time, told again each second while a screen shows it.</summary>
public sealed class InformacaoHeader : INotifyPropertyChanged
{
    private readonly DispatcherTimer relogio = new() { Interval = TimeSpan.FromSeconds(1) };
    private PropertyChangedEventHandler? propertyChanged;

    public InformacaoHeader()
    {
        relogio.Tick += (_, _) => propertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentDeviceTime)));
    }

    public DateTime CurrentDeviceTime => DateTime.Now;

    /// <summary>The clock runs only while someone listens.</summary>
    public event PropertyChangedEventHandler? PropertyChanged
    {
        add
        {
            propertyChanged += value;
            relogio.IsEnabled = propertyChanged != null;
        }
        remove
        {
            propertyChanged -= value;
            relogio.IsEnabled = propertyChanged != null;
        }
    }
}
