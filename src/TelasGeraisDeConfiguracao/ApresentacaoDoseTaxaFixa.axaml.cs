/*
 * Settings screen for a fixed-rate dose that lets the user save only a usable new value. Each
 * change to the text box's numeric value re-evaluates whether the Save button is enabled against
 * the model's Dose1Inicio, and Save passes the popup's open-dialog command to the model.
 */
using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericNullTextBoxes;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Apresentacao.Avalonia.Preview;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericTextBoxes;
using Avalonia;
namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasGeraisDeConfiguracao;

public partial class ApresentacaoDoseTaxaFixa : UserControl<ModeloApresentacaoDoseTaxaFixa, IdentidadeTipoControlador[], float?>
{
    public ApresentacaoDoseTaxaFixa()
    {
        InitializeComponent();

        // The handler receives every property change of the box, so it filters for the numeric
        // value itself.
        textBox1.PropertyChanged += OnTextBoxTextChanged;
    }

    private void OnTextBoxTextChanged(object? sender, AvaloniaPropertyChangedEventArgs e)
    {
        // Verifica se a propriedade ValorNumerico foi alterada
        if (e.Property == FloatNumericNullTextBox.ValorNumericoProperty || e.Property == FloatNumericTextBox.ValorNumericoProperty)
        {

            // A zero Dose1Inicio keeps Save disabled whatever is typed.
            if (ModeloApresentacao.Dose1Inicio == 0)
            {
                SaveButton.IsEnabled = false;
            }
            else
            {
                // With Dose1Inicio 2.5, typing 3 enables Save, while 2.5, 0 or an empty (null)
                // value disables it, because a lifted comparison with null is false.
                SaveButton.IsEnabled = textBox1.ValorNumerico > 0 && textBox1.ValorNumerico != ModeloApresentacao.Dose1Inicio;
            }

        }
    }

    private void SaveButton_Click(object? sender, RoutedEventArgs e)
    {
        // The dialog is not opened here; the model receives the command to run.
        this.ModeloApresentacao.ShowPopupSalvar = SalvarPopUp.OpenDialogCommand;
    }
}
