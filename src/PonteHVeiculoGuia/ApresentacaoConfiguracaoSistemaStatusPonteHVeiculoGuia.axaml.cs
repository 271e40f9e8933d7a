/*
 * Styles five status cards by their background state and ties the presentation model's lifecycle
 * to the visual tree. The constructor styles the cards and listens for state changes on the GPS
 * and tank cards. Attaching the control starts the model with Iniciar, and detaching or disposing
 * the control disposes it. The model's VoltarAoMenu callback goes back through
 * ShowTelaConfiguracaoAction with OpcoesMenuTelas.Nenhum and reports whether a handler was set.
 */
using System.Diagnostics.CodeAnalysis;
using System;

using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Data;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Controls.Primitives;
using Avalonia.Interactivity;
using Avalonia.Input;
using Avalonia.Animation;

using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Headers;
using Solribex.Apresentacao.Avalonia.Preview;


using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;

using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util;

using Solribex.Apresentacao.Avalonia.Cards;
using Avalonia.Layout;
namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia;

    public partial class ApresentacaoConfiguracaoSistemaStatusPonteHVeiculoGuia : UserControl<ModeloApresentacaoConfiguracaoSistemaStatusPonteHVeiculoGuia, Void, Void>, IDisposable
    {
        /// <summary>
        /// The host sets this. While it is null, the back-to-menu callback does nothing and returns
        /// false.
        /// </summary>
        public Action<OpcoesMenuTelas> ShowTelaConfiguracaoAction { get; set; }

        [SuppressMessage("Design", "CA1031:Do not catch general exception types", Justification = "<Pendente>")]
        public ApresentacaoConfiguracaoSistemaStatusPonteHVeiculoGuia()
        {
            // This has to run before the card fields are used, because the named cards are
            // assigned from the XAML here.
            this.InitializeComponent();

            // Styling follows each card's VCardBackgroundEnum at construction time, and again whenever
            // the bound state of the GPS or tank card changes.
            ApplyCardStyles(gpsCard);
            ApplyCardStyles(pilotoCard);
            ApplyCardStyles(tanqueCard);
            ApplyCardStyles(motorCard);
            ApplyCardStyles(esteiraCard);
            gpsCard.PropertyChanged += OnCardPropertyChanged;
            tanqueCard.PropertyChanged += OnCardPropertyChanged;
            // The null check runs each time the callback is invoked, so a handler assigned after
            // construction is still used.
            ModeloApresentacao.VoltarAoMenu = () => { ShowTelaConfiguracaoAction?.Invoke(OpcoesMenuTelas.Nenhum); return ShowTelaConfiguracaoAction != null; };
        }

        public void Dispose()
        {
            // Unsubscribing stops the GPS and tank cards from keeping this control alive through
            // the handler.
            gpsCard.PropertyChanged -= OnCardPropertyChanged;
            tanqueCard.PropertyChanged -= OnCardPropertyChanged;
            // Detaching also disposes the model, so both paths can run for the same instance.
            ModeloApresentacao.Dispose();
        }

        protected override void OnAttachedToVisualTree(Avalonia.VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);
            // The model is started on every attach, including an attach that follows a detach that
            // disposed it.
            ModeloApresentacao.Iniciar();
        }

        protected override void OnDetachedFromVisualTree(Avalonia.VisualTreeAttachmentEventArgs e)
        {
            base.OnDetachedFromVisualTree(e);
            ModeloApresentacao.Dispose();
        }

        private void OnCardPropertyChanged(object? sender, AvaloniaPropertyChangedEventArgs e)
        {
            // Only changes to the background state trigger restyling. Changes that ApplyCardStyles
            // makes itself touch other properties and pass through, so restyling does not loop.
            if (e.Property == VCardInfo.VCardBackgroundEnumProperty && sender is VCardInfo card)
            {
                ApplyCardStyles(card);
            }
        }

        private void ApplyCardStyles(VCardInfo card)
        {
            // Each case sets only its own properties, and anything it leaves out keeps its earlier
            // value. For example, going from LigadoConectado to DesligadoNaoConectado keeps the
            // border brush. Any state not listed here leaves the card unchanged.
            switch (card.VCardBackgroundEnum)
            {
                case Solribex.Apresentacao.Avalonia.Cards.Enums.VCardInfoBackgroundState.DesligadoNaoConectado:
                    card.VCardContentTextForeground = new SolidColorBrush(Color.Parse("#BCBCBC"));
                    card.VCardContentIconForeground = new SolidColorBrush(Color.Parse("#BCBCBC"));
                    card.VCardContentTextMargin = Thickness.Parse("0, 37, 0, 0");
                    card.VCardStatusEllipseMargin = Thickness.Parse("20, 0, 8, 0");
                    card.VCardStatusText = "Desconectado";
                    break;

                case Solribex.Apresentacao.Avalonia.Cards.Enums.VCardInfoBackgroundState.LigadoConectado:
                    card.VCardBorderBrush = new SolidColorBrush(Color.Parse("#DBFAA8"));
                    card.VCardStatusEllipseBackground = new SolidColorBrush(Color.Parse("#DBFAA8"));
                    card.VCardContentTextMargin = Thickness.Parse("0, 37, 0, 0");
                    card.VCardStatusEllipseMargin = Thickness.Parse("0, 0, 8, 0");
                    card.VCardStatusText = "Conectado";
                    break;

                // In the alert state the status dot is aligned to the top, and the text's top
                // margin drops from 37 to 11.
                case Solribex.Apresentacao.Avalonia.Cards.Enums.VCardInfoBackgroundState.LigadoAlerta:
                    card.VCardBorderBrush = new SolidColorBrush(Color.Parse("#B30910"));
                    card.VCardStatusEllipseBackground = new SolidColorBrush(Color.Parse("#FFC140"));
                    card.VCardStatusEllipseVerticalAlignment = VerticalAlignment.Top;
                    card.VCardContentTextMargin = Thickness.Parse("0, 11, 0, 0");
                    card.VCardStatusEllipseMargin = Thickness.Parse("5, 11.18, 8, 0");
                    card.VCardStatusText = "Sem Combustível";
                    break;
            }
        }
    }
