/*
 * Code-behind for an alarm list view that configures its presentation model: it supplies the row
 * builder and the back-to-menu callback at construction, loads paged items when attached to the
 * visual tree, and disposes the model on detach or Dispose. Grid sorting and the alarm-type combo
 * box feed the model's sort column and filter, and each filter change triggers a reload.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using System.Diagnostics.CodeAnalysis;
using Avalonia.Threading;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;
using Avalonia.Controls.Converters;
using Solribex.Apresentacao.Avalonia.Inputs;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia
{
    public partial class ApresentacaoListaDeAlarmes : UserControl<ModeloApresentacaoListaDeAlarmes>, IDisposable
    {
        public Action<Util.OpcoesMenuTelas> ShowTelaConfiguracaoAction { get; set; }

        public ApresentacaoListaDeAlarmes()
        {
            InitializeComponent();
            // Each alarm becomes a row built from its alarm identity and its moment, with the
            // third argument fixed to false.
            ModeloApresentacao.DefinirLinhas(alarme => new Util.AlarmData(alarme.Identidade.IdentidadeAlarme, alarme.Momento, false));
            // The return value tells the model whether any handler received the request, which is
            // false while no action is assigned.
            ModeloApresentacao.VoltarAoMenu = () => { ShowTelaConfiguracaoAction?.Invoke(Util.OpcoesMenuTelas.Nenhum); return ShowTelaConfiguracaoAction != null; };
        }

        public void Dispose()
        {
            ModeloApresentacao.Dispose();
        }

        protected override void OnDetachedFromVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnDetachedFromVisualTree(e);
            ModeloApresentacao.Dispose();
        }

        protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);
            ModeloApresentacao.LoadPagedItems();
        }

        private void DataGrid_OnSorting(object sender, DataGridColumnEventArgs e)
        {
            ModeloApresentacao.SortColumnName = e.Column.SortMemberPath;
        }

        private void SelectingTipoAlarme_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var combobox = sender as VComboBox;
            if (combobox == null)
                return;
            
            if (combobox.SelectedItem is not string selectedItem)
                return;

            // The "---" entry clears the type filter. Any other string leaves
            // TipoDeAlarmeSelecionado untouched here.
            if (selectedItem == "---")
            {
                ModeloApresentacao.TipoDeAlarmeSelecionado = null;
            }

            // The reload is followed by a jump to the first page, so a narrower filter doesn't
            // leave the view on a page number that no longer exists.
            ModeloApresentacao.LoadPagedItems();
            ModeloApresentacao.ComandoFirstPage.Execute(null);
        }
    }
}
