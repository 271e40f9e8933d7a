/*
 * Code-behind for a tank configuration view bound to ModeloApresentacaoConfiguracaoTanque; its
 * click handler opens one of two dialogs, chosen by whether a liter amount is set, then starts the
 * model's refuel.
 */
using System;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Apresentacao.Avalonia.Preview;


namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasGeraisDeConfiguracao;

public partial class ApresentacaoConfiguracaoTanque : UserControl<ModeloApresentacaoConfiguracaoTanque, Tuple<Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados.IdentidadeTipoControlador, float>, Void>
{
    public ApresentacaoConfiguracaoTanque()
    {
        InitializeComponent();
    }

    private void AbastecerTanque_Click(object? sender, RoutedEventArgs e)
    {
        // A null LitrosParaAdicionarNoTanque opens CompletarPopUp, and any set amount opens
        // ParcialPopUp, so each click opens exactly one dialog.
        if (ModeloApresentacao.LitrosParaAdicionarNoTanque == null)
        {
            CompletarPopUp.OpenDialogCommand.Execute(null);
        }
        else
        {
            ParcialPopUp.OpenDialogCommand.Execute(null);
        }

        // This runs after whichever dialog command was executed, and its result is discarded, so
        // the handler returns without waiting on it.
        _ = ModeloApresentacao.AbastecerTanque();
    }
}
