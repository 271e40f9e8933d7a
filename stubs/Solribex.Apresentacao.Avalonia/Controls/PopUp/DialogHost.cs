// Stand-in for the maker's DialogHost control: while open it shows DialogContentTemplate's content over the screen on Background; closed it shows nothing and lets input through.
using System;
using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;

namespace Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;

public class DialogHost : TemplatedControl
{
    public static readonly StyledProperty<IDataTemplate?> DialogContentTemplateProperty = AvaloniaProperty.Register<DialogHost, IDataTemplate?>(nameof(DialogContentTemplate));
    public IDataTemplate? DialogContentTemplate { get => GetValue(DialogContentTemplateProperty); set => SetValue(DialogContentTemplateProperty, value); }

    public static readonly StyledProperty<string?> IdentifierProperty = AvaloniaProperty.Register<DialogHost, string?>(nameof(Identifier));
    public string? Identifier { get => GetValue(IdentifierProperty); set => SetValue(IdentifierProperty, value); }

    private bool open;
    private Border? overlay;

    public DialogHost()
    {
        OpenDialogCommand = new HostCommand(() => SetOpen(true));
        CloseDialogCommand = new HostCommand(() => SetOpen(false));
        Template = new FuncControlTemplate<DialogHost>((_, _) => Build());
    }

    /// <summary>Shows the dialog: builds DialogContentTemplate's content anew, over this host's area.</summary>
    public ICommand OpenDialogCommand { get; }

    /// <summary>Hides the dialog and drops its content.</summary>
    public ICommand CloseDialogCommand { get; }

    private Control Build()
    {
        overlay = new Border();
        Refresh();
        return overlay;
    }

    private void SetOpen(bool value)
    {
        if (open == value) return;
        open = value;
        Refresh();
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == BackgroundProperty || (open && change.Property == DialogContentTemplateProperty)) Refresh();
    }

    private void Refresh()
    {
        if (overlay == null) return;
        overlay.Background = Background;
        overlay.IsVisible = open;
        overlay.Child = open ? DialogContentTemplate?.Build(DataContext) : null;
    }

    private sealed class HostCommand : ICommand
    {
        private readonly Action run;

        public HostCommand(Action run) => this.run = run;

        public event EventHandler? CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object? parameter) => true;

        public void Execute(object? parameter) => run();
    }
}
