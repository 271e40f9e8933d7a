/*
 * Edits the three fixed-rate dose values of the H-bridge sprayer controller. When the view is
 * attached, it reads Dose1 to Dose3 from the controller parameters as invariant-culture strings
 * and uses "0" when a dose is null. It then subscribes to the three text boxes, which enable Save
 * only while all three hold non-blank text. Saving hands the three strings to the presentation
 * model and opens the confirmation dialog. Detaching unsubscribes, disables Save and clears the
 * values.
 */
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using System.ComponentModel;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Markup.Xaml.MarkupExtensions;
using System.Runtime.CompilerServices;
using Avalonia.Media.Immutable;
using Avalonia.Threading;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex;
using Solribex.Apresentacao.Avalonia.Headers;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia;

public partial class ApresentacaoDoseTaxaFixaPonteHVeiculoGuia : global::Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoDoseTaxaFixaPonteHVeiculoGuia, Void, Void>, global::System.IDisposable, global::System.ComponentModel.INotifyPropertyChanged
{
    /// <summary>
    /// Backing strings for the bound dose properties; they are empty whenever the view is detached.
    /// </summary>
    private string dose1Valor = string.Empty;
    private string dose2Valor = string.Empty;
    private string dose3Valor = string.Empty;
    /// <summary>
    /// Raised through OnPropertyChanged by each dose setter so bindings on this control refresh.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;
    
    /// <summary>
    /// Supplied by the host; the model's return-to-menu callback invokes it with
    /// OpcoesMenuTelas.Nenhum.
    /// </summary>
    public global::System.Action<Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util.OpcoesMenuTelas>? ShowTelaConfiguracaoAction { get; set; }
    
    /// <summary>
    /// Tracks the Save button's enabled state and is written together with SaveButton.IsEnabled
    /// everywhere.
    /// </summary>
    private bool isSaveActive = false;
    /// <summary>
    /// The setter raises PropertyChanged on every assignment, even when the value is unchanged.
    /// </summary>
    public global::System.String Dose1Valor
    {
        get => dose1Valor;
        set
        {
            dose1Valor = value;
            OnPropertyChanged(nameof(Dose1Valor));
        }
    }

    public global::System.String Dose2Valor
    {
        get => dose2Valor;
        set
        {
            dose2Valor = value;
            OnPropertyChanged(nameof(Dose2Valor));
        }
    }

    public global::System.String Dose3Valor
    {
        get => dose3Valor;
        set
        {
            dose3Valor = value;
            OnPropertyChanged(nameof(Dose3Valor));
        }
    }

    protected void OnPropertyChanged(global::System.String propertyName)
    {
        PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    public ApresentacaoDoseTaxaFixaPonteHVeiculoGuia()
    {
        InitializeComponent();
        // The callback reports whether a handler was set: with no ShowTelaConfiguracaoAction,
        // nothing is invoked and it returns false.
        ModeloApresentacao.VoltarAoMenu = () => { ShowTelaConfiguracaoAction?.Invoke(OpcoesMenuTelas.Nenhum); return ShowTelaConfiguracaoAction != null; };
    }

    /// <summary>
    /// Dispose only removes the text-box handlers, the same ones that detaching removes.
    /// </summary>
    public void Dispose()
    {
        textBox1.PropertyChanged -= OnTextBoxTextChanged;
        textBox2.PropertyChanged -= OnTextBoxTextChanged;
        textBox3.PropertyChanged -= OnTextBoxTextChanged;
    }

    protected override void OnAttachedToVisualTree(Avalonia.VisualTreeAttachmentEventArgs e)
    {
        base.OnAttachedToVisualTree(e);
        // With no parameters, the method returns before subscribing, so the boxes never drive Save
        // and the dose strings keep their cleared values.
        if (ModeloApresentacao.ModeloAplicacaoControladorPulverizacaoPonteH.Parametros == null)
        {
            return;
        }  

        // Handlers are added on every attach and removed on every detach, so they do not
        // accumulate across re-attachments.
        textBox1.PropertyChanged += OnTextBoxTextChanged;
        textBox2.PropertyChanged += OnTextBoxTextChanged;
        textBox3.PropertyChanged += OnTextBoxTextChanged;

        SaveButton.IsEnabled = false;
        isSaveActive = false;

        // InvariantCulture keeps the decimal point fixed: a dose of 2.5 becomes "2.5" on any
        // system culture, and a null dose becomes "0".
        Dose1Valor = ModeloApresentacao.ModeloAplicacaoControladorPulverizacaoPonteH.Parametros.Dose1 != null ? ModeloApresentacao.ModeloAplicacaoControladorPulverizacaoPonteH.Parametros.Dose1.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : "0";
        Dose2Valor = ModeloApresentacao.ModeloAplicacaoControladorPulverizacaoPonteH.Parametros.Dose2 != null ? ModeloApresentacao.ModeloAplicacaoControladorPulverizacaoPonteH.Parametros.Dose2.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : "0";
        Dose3Valor = ModeloApresentacao.ModeloAplicacaoControladorPulverizacaoPonteH.Parametros.Dose3 != null ? ModeloApresentacao.ModeloAplicacaoControladorPulverizacaoPonteH.Parametros.Dose3.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : "0";
    }

    protected override void OnDetachedFromVisualTree(Avalonia.VisualTreeAttachmentEventArgs e)
    {
        base.OnDetachedFromVisualTree(e);
        textBox1.PropertyChanged -= OnTextBoxTextChanged;
        textBox2.PropertyChanged -= OnTextBoxTextChanged;
        textBox3.PropertyChanged -= OnTextBoxTextChanged;
        SaveButton.IsEnabled = false;
        isSaveActive = false;
        // Clearing the values here means the next attach reloads them from the controller
        // parameters.
        Dose1Valor = string.Empty;
        Dose2Valor = string.Empty;
        Dose3Valor = string.Empty;
    }
    private void SaveButton_Click(object sender, RoutedEventArgs e)
    {
        // The success dialog opens on every click, after the three values are stored in the
        // controller.
        ModeloApresentacao.Salvar(Dose1Valor, Dose2Valor, Dose3Valor);
        // The dialog command runs with a null parameter.
        SalvarPopUp.OpenDialogCommand.Execute(null);

        // After a save, Save stays disabled until a text change re-enables it.
        if(isSaveActive && SaveButton != null)
        {
           
            SaveButton.IsEnabled = false;

            isSaveActive= false;
        }
    }

    /// <summary>
    /// Receives every Avalonia property change of the three boxes, so it filters to VText. A
    /// whitespace-only box such as "  " counts as blank and disables Save.
    /// </summary>
    private void OnTextBoxTextChanged(object? sender, Avalonia.AvaloniaPropertyChangedEventArgs e)
    {
        // Verifica se a propriedade alterada é o 'Text' da TextBox
        if (e.Property == VTextBoxWithLabel.VTextProperty)
        {
            // Habilita o botão quando há texto em todas as TextBox
            isSaveActive = SaveButton.IsEnabled = !string.IsNullOrWhiteSpace(textBox1.VText) &&
                                   !string.IsNullOrWhiteSpace(textBox2.VText) &&
                                   !string.IsNullOrWhiteSpace(textBox3.VText);
        }
    }
}
