/*
 * Drives a valve configuration screen with six labelled text boxes and a Save button that is
 * enabled only while every box holds non-whitespace text. Each text change re-checks all six boxes
 * and updates the button and the _isSaveActive flag together. Saving hands off to the presentation
 * model, opens a confirmation popup and disables the button again. The constructor wires the
 * model's return-to-menu delegate to ShowTelaConfiguracaoAction, and Dispose detaches the event
 * handlers the constructor attached.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;
using System.ComponentModel;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util;
using Avalonia.Threading;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.Mensagens;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia;

public partial class ApresentacaoSistemaConfiguracaoValvulaPonteHVeiculoGuia : UserControl<ModeloApresentacaoSistemaConfiguracaoValvulaPonteHVeiculoGuia, 
    MensagemStatusMaquina, MensagemParaControladorPulverizacaoPonteH>, IDisposable
{
    /// <summary>
    /// Mirrors SaveButton.IsEnabled; set with it in the text handler and cleared on load and after
    /// a save.
    /// </summary>
    private bool _isSaveActive = false;

    private int _velocidadeSimuladaPadrao = 7;
    private bool _retornoCalibrado = false;

    public event PropertyChangedEventHandler? PropertyChanged;

    public Action<OpcoesMenuTelas>? ShowTelaConfiguracaoAction { get; set; }

    public bool RetornoCalibrado
    {
        get => _retornoCalibrado;
        set
        {
            // Raises PropertyChanged only on a real change, so setting true when already true
            // notifies nobody.
            if (_retornoCalibrado != value)
            {
                _retornoCalibrado = value;
                OnPropertyChanged(nameof(RetornoCalibrado));
            }
        }
    }
    public int VelocidadeSimuladaPadrao
    {
        get => _velocidadeSimuladaPadrao; set
        {
            if (_velocidadeSimuladaPadrao != value)
            {
                _velocidadeSimuladaPadrao = value;
                OnPropertyChanged(nameof(VelocidadeSimuladaPadrao));
            }
        }
    }

    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public ApresentacaoSistemaConfiguracaoValvulaPonteHVeiculoGuia()
    {
        InitializeComponent();

        // Save starts disabled even if the boxes already hold text, until an edit re-runs the
        // check.
        Loaded += Window_Loaded;

        // All six boxes share one handler, which re-reads every box, so an edit to any one can
        // enable or disable Save.
        textBox1.PropertyChanged += OnTextBoxTextChanged;
        textBox2.PropertyChanged += OnTextBoxTextChanged;
        textBox3.PropertyChanged += OnTextBoxTextChanged;
        textBox4.PropertyChanged += OnTextBoxTextChanged;
        textBox5.PropertyChanged += OnTextBoxTextChanged;
        textBox6.PropertyChanged += OnTextBoxTextChanged;
        // Returns false when no navigation action is assigned, which lets the model tell whether
        // the return to the menu happened.
        ModeloApresentacao.VoltarAoMenu = () => { ShowTelaConfiguracaoAction?.Invoke(OpcoesMenuTelas.Nenhum); return ShowTelaConfiguracaoAction != null; };
    }

    public void Dispose()
    {
        Loaded -= Window_Loaded;
        textBox1.PropertyChanged -= OnTextBoxTextChanged;
        textBox2.PropertyChanged -= OnTextBoxTextChanged;
        textBox3.PropertyChanged -= OnTextBoxTextChanged;
        textBox4.PropertyChanged -= OnTextBoxTextChanged;
        textBox5.PropertyChanged -= OnTextBoxTextChanged;
        textBox6.PropertyChanged -= OnTextBoxTextChanged;
    }

    private void SaveButton_Click(object? sender, RoutedEventArgs e)
    {
        ModeloApresentacao.Salvar();
        // Runs after the model has saved, so the popup follows the save call.
        SalvarPopUp.OpenDialogCommand.Execute(null);
        // Disables Save only when the text check had enabled it, so another edit is needed before
        // saving again.
        if (_isSaveActive && SaveButton is not null)
        {
            SaveButton.IsEnabled = false;
            _isSaveActive = false;
        }
    }

    private void Window_Loaded(object? sender, RoutedEventArgs e)
    {
        SaveButton!.IsEnabled = false;
        _isSaveActive = false;
    }

    private void OnTextBoxTextChanged(object? sender, AvaloniaPropertyChangedEventArgs e)
    {
        // PropertyChanged fires for every Avalonia property, so only VText changes trigger the
        // check.
        if (e.Property == VTextBoxWithLabel.VTextProperty)
        {
            // Example: boxes one to five are filled and box six holds only spaces, so the result
            // is false and Save stays disabled.
            _isSaveActive = SaveButton!.IsEnabled =
                !string.IsNullOrWhiteSpace(textBox1.VText) &&
                !string.IsNullOrWhiteSpace(textBox2.VText) &&
                !string.IsNullOrWhiteSpace(textBox3.VText) &&
                !string.IsNullOrWhiteSpace(textBox4.VText) &&
                !string.IsNullOrWhiteSpace(textBox5.VText) &&
                !string.IsNullOrWhiteSpace(textBox6.VText);
        }
    }
}
