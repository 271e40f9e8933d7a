/*
 * Bindable model for one menu button: name, title, icon bytes, visibility and a command built from
 * the given action. Icone and IsVisible raise PropertyChanged only when the value really changes.
 * The other properties raise no notification, so changing them after binding does not refresh the
 * view.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util;

using System;

using Solribex.Presentation.View;

public class EstruturaMenus : INotifyPropertyChanged
{
    private bool isVisible;
    private IEnumerable<byte> icone;

    public EstruturaMenus(string nomeBotao, string tituloBotao, IEnumerable<byte> icone, Action comandoBotao, bool isVisible = false)
    {
        this.NomeBotao = nomeBotao;
        this.TituloBotao = tituloBotao;
        this.Icone = icone;
        this.IsVisible = isVisible;
        // The plain action is wrapped in SynchronizedCommand so the button can bind to an
        // ICommand.
        this.Command = new SynchronizedCommand(comandoBotao);
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public string NomeBotao { get; set; }

    public string TituloBotao { get; set; }

    public IEnumerable<byte> Icone
    {
        get => this.icone;
        set
        {
            // This is a reference comparison: a different sequence holding the same bytes still
            // raises a change notification.
            if (this.icone == value)
            {
                return;
            }

            this.icone = value;
            this.OnPropertyChanged(nameof(this.Icone));
        }
    }

    public bool IsVisible
    {
        get => this.isVisible;
        set
        {
            if (this.isVisible == value)
            {
                return;
            }

            this.isVisible = value;
            this.OnPropertyChanged(nameof(this.IsVisible));
        }
    }

    public System.Windows.Input.ICommand Command { get; set; }

    protected virtual void OnPropertyChanged(string propertyName)
    {
        this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
