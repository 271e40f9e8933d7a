/*
 * Avalonia user control that enables its save button only while the text box holds non-blank text
 * and, on save, opens one of two pop-ups depending on whether that text is empty. The text-change
 * handler is subscribed on attach and removed on detach or Dispose. Attaching also resets the save
 * state and opens the DuvidaPopUp.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Avalonia.Interactivity;
using Avalonia.Controls;
using Avalonia;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer;
using Avalonia.Data;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Media;
using System;
using Avalonia.Controls.Primitives;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia
{
	public partial class ApresentacaoVeiculoConfiguracaoBicosPonteHVeiculoGuia : UserControl<ModeloApresentacaoVeiculoConfiguracaoBicosPonteHVeiculoGuia, Void, Void>, IDisposable
	{
		/// <summary>
		/// Set to true on attach and detach, and cleared by the first save click, which also
		/// disables the button.
		/// </summary>
		private bool isSaveActive;

		public ApresentacaoVeiculoConfiguracaoBicosPonteHVeiculoGuia()
		{
			InitializeComponent();
			// The delegate returns true only when a navigation action was assigned, so the model
			// can tell whether returning to the menu happened.
			this.ModeloApresentacao.VoltarAoMenu = () => { this.ShowTelaConfiguracaoAction?.Invoke(Util.OpcoesMenuTelas.Nenhum); return this.ShowTelaConfiguracaoAction != null; };
		}

		public Action<Util.OpcoesMenuTelas>? ShowTelaConfiguracaoAction { get; set; }

		protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
		{
			base.OnAttachedToVisualTree(e);

			// The save button starts disabled until OnTextBoxTextChanged sees non-blank text.
			this.SaveButton.IsEnabled = false;
			this.isSaveActive = true;

			// Paired with the removals in OnDetachedFromVisualTree and Dispose, so repeated
			// attaching does not stack handlers.
			this.textBox1.PropertyChanged += this.OnTextBoxTextChanged;

			this.DuvidaPopUp.OpenDialogCommand.Execute(null);
		}

		protected override void OnDetachedFromVisualTree(VisualTreeAttachmentEventArgs e)
		{
			base.OnDetachedFromVisualTree(e);

			this.SaveButton.IsEnabled = false;
			this.isSaveActive = true;

			this.textBox1.PropertyChanged -= this.OnTextBoxTextChanged;
		}

		public void Dispose()
		{
			this.textBox1.PropertyChanged -= this.OnTextBoxTextChanged;
		}

		private void SaveButton_Click(object sender, RoutedEventArgs e)
		{
			if (this.isSaveActive && this.SaveButton != null)
			{
				this.SaveButton.IsEnabled = false;
				this.isSaveActive = false;
			}

			// Empty text opens ConfigurarPopUp; any other text, even spaces only, opens
			// AlterarPopUp.
			if (string.IsNullOrEmpty(this.textBox1.VText)) this.ConfigurarPopUp.OpenDialogCommand.Execute(null);
			else this.AlterarPopUp.OpenDialogCommand.Execute(null);
		}

		private void AlterarVazaoBico_Click(object sender, RoutedEventArgs e)
		{
			// The model update runs before the pop-up closes.
			this.ModeloApresentacao.AlterarVazaoDoBico();
			this.AlterarPopUp.CloseDialogCommand.Execute(null);
		}

		private void OnTextBoxTextChanged(object sender, AvaloniaPropertyChangedEventArgs e)
		{
			// PropertyChanged fires for every property, so only VText changes are handled.
			if (e.Property == global::Solribex.Apresentacao.Avalonia.Inputs.VTextBoxWithLabel.VTextProperty)
			{
				// For example, "  " disables the button and "2" enables it.
				this.SaveButton.IsEnabled = !string.IsNullOrWhiteSpace(this.textBox1.VText);
			}
		}
	}
}
