/*
 * Hosts three injected screens (configuration, 2D navigation and tank configuration) in the
 * ScreenShown content area and swaps between them when any of them raises ShowScreenAction. The
 * constructor forwards the navigation screen's command properties to this control's model, so
 * commands invoked there run on the shared model. OnLoaded creates the notification manager,
 * subscribes to the controller's alarm events and to each screen's ShowScreenAction, then opens
 * the navigation screen. OnUnloaded removes those subscriptions. Alarm handlers switch to the UI
 * thread, show pop-ups and can recolour the status-bar icon.
 */
using System;
using System.Collections.ObjectModel;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Notifications;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Threading;

using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.BasicNotification;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloPulverizacao.Sensores;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarme;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloPulverizacao.Alarmes;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarmeResumido;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia.ModuloPrincipal;

public partial class ApresentacaoSeletorSprayerPonteHVeiculoGuia :
    UserControl<ModeloApresentacaoConfiguracaoPulverizacaoPonteHVeiculoGuia, SessaoDoDispositivo, Void>
{
    /// <summary>
    /// Status-bar icons. OnInitialized adds one icon, and ShowPopupAlarme reaches it by index 0, so
    /// it must be added before any alarm event is handled.
    /// </summary>
    public ObservableCollection<PathIcon> IconsBarraStatus { get; } = new ObservableCollection<PathIcon>();

    private readonly ApresentacaoConfiguracaoSprayerPonteHVeiculoGuia apresentacaoConfiguracaoSprayerPonteHVeiculoGuia;
    private readonly ApresentacaoNavegacaoSprayer2DPonteHVeiculoGuia apresentacaoNavegacaoSprayer2DPonteHVeiculoGuia;
    private readonly ApresentacaoConfiguracaoTanquePonteHVeiculoGuia apresentacaoConfiguracaoTanquePonteHVeiculoGuia;
    /// <summary>
    /// Lifetime of the short alarm pop-ups; the first ShowPopupAlarme branch and both
    /// ShowPopupAlarmeResumido branches use it.
    /// </summary>
    private readonly TimeSpan popupExpiration = TimeSpan.FromSeconds(3);
    /// <summary>
    /// Null until OnLoaded runs, because it needs the TopLevel. The handlers call it through ?. and
    /// drop a pop-up while it is null.
    /// </summary>
    private VWindowNotificationManager? manager;
    /// <summary>
    /// Card returned by manager.Show for the alarm that uses zero expiration; it stays null when
    /// manager is null.
    /// </summary>
    private NotificationCard? popupPerdidaSinalGps;

    public ApresentacaoSeletorSprayerPonteHVeiculoGuia(
        ApresentacaoConfiguracaoSprayerPonteHVeiculoGuia apresentacaoConfiguracaoSprayerPonteHVeiculoGuia,
        ApresentacaoNavegacaoSprayer2DPonteHVeiculoGuia apresentacaoNavegacaoSprayer2DPonteHVeiculoGuia,
        ApresentacaoConfiguracaoTanquePonteHVeiculoGuia apresentacaoConfiguracaoTanquePonteHVeiculoGuia)
    {
        // Loads the XAML, which creates ScreenShown, before any field or command is assigned.
        InitializeComponent();

        this.apresentacaoConfiguracaoSprayerPonteHVeiculoGuia = apresentacaoConfiguracaoSprayerPonteHVeiculoGuia;
        this.apresentacaoNavegacaoSprayer2DPonteHVeiculoGuia = apresentacaoNavegacaoSprayer2DPonteHVeiculoGuia;
        this.apresentacaoConfiguracaoTanquePonteHVeiculoGuia = apresentacaoConfiguracaoTanquePonteHVeiculoGuia;

        // Forwards the model's commands to the navigation screen's model, so its status,
        // section-cut and section-status actions run on this control's model. ComandoAlteraStatus
        // is stored in a property named ComandoAlterarStatus.
        this.apresentacaoNavegacaoSprayer2DPonteHVeiculoGuia.ModeloApresentacao.ComandoAlterarStatus = this.ModeloApresentacao.ComandoAlteraStatus;
        this.apresentacaoNavegacaoSprayer2DPonteHVeiculoGuia.ModeloApresentacao.ComandoAlterarCorteSecao = this.ModeloApresentacao.ComandoAlterarCorteSecao;        
        this.apresentacaoNavegacaoSprayer2DPonteHVeiculoGuia.ModeloApresentacao.ComandoAlteraStatusSecao = this.ModeloApresentacao.ComandoAlteraStatusSecao;              
    }

    protected override void OnInitialized()
    {
        base.OnInitialized();
        // Because this icon is the first entry, ShowPopupAlarme changes its Foreground through
        // index 0.
        IconsBarraStatus.Add(new PathIcon()
        {
            Data = Geometry.Parse("M6.74096 3.24683C10.0254 3.24683 12.7468 5.96293 12.7468 9.24098C12.7468 9.67805 12.4027 9.99024 11.9961 9.99024C11.5582 9.99024 11.2454 9.67805 11.2454 9.24098C11.2454 6.77463 9.21212 4.74537 6.74096 4.74537C6.30303 4.74537 5.99022 4.43317 5.99022 3.9961C5.99022 3.59024 6.30303 3.24683 6.74096 3.24683ZM6.9912 0C11.9335 0 16 4.05854 16 8.99122C16 9.55317 15.5308 9.99024 14.999 9.99024C14.436 9.99024 13.998 9.55317 13.998 8.99122C13.998 5.15122 10.8387 1.99805 6.9912 1.99805C6.42815 1.99805 5.99022 1.56098 5.99022 0.999024C5.99022 0.468293 6.42815 0 6.9912 0ZM5.8651 10.802L9.55621 14.4546C9.77517 14.6732 9.74389 15.079 9.46237 15.2351C7.02248 16.5463 3.92571 16.1717 1.89247 14.1112C-0.172043 12.082 -0.54741 8.99122 0.766373 6.5561C0.891496 6.27512 1.29814 6.2439 1.51711 6.46244L5.17693 10.1151L6.02151 9.2722C5.99022 9.17854 5.99022 9.1161 5.99022 9.02244C5.99022 8.46049 6.42815 8.02341 6.9912 8.02341C7.52297 8.02341 7.99218 8.46049 7.99218 9.02244C7.99218 9.55317 7.52297 10.0215 6.9912 10.0215C6.89736 10.0215 6.80352 9.99024 6.74096 9.95902L5.8651 10.802Z"),
            Height = 32,
            Width = 32,
            Margin = Thickness.Parse("0, 0, 16, 0"),
            Foreground = Brush.Parse("#76FD9E")
        });
    }

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);

        // InsetsManager can be null, for example on a platform without system bars. The ?. and the
        // check let the code skip hiding the bar instead of throwing.
        var insetsManager = TopLevel.GetTopLevel(this)?.InsetsManager;
        if (insetsManager != null)
        {
            insetsManager.IsSystemBarVisible = false;
        }

        // Built here, not in the constructor, because TopLevel.GetTopLevel only finds a window
        // once the control is attached. MaxItems 3 sets how many cards it shows at a time.
        manager = new VWindowNotificationManager(TopLevel.GetTopLevel(this))
        {
            MaxItems = 3,
            Position = VNotificationPosition.BottomRight,
            Margin = Thickness.Parse("110")
        };
        // Every subscription here is removed in OnUnloaded. A second load adds each handler again,
        // so they stay balanced only if loads and unloads alternate.
        ModeloApresentacao.ModeloAplicacaoControladorPulv.AlarmeAlterado += ShowPopupAlarme;
        ModeloApresentacao.ModeloAplicacaoControladorPulv.AlarmeResumidoAlterado += ShowPopupAlarmeResumido;
        apresentacaoConfiguracaoSprayerPonteHVeiculoGuia.ShowScreenAction += FuncaoScreenAction;
        apresentacaoNavegacaoSprayer2DPonteHVeiculoGuia.ShowScreenAction += FuncaoScreenAction;
        apresentacaoConfiguracaoTanquePonteHVeiculoGuia.ShowScreenAction += FuncaoScreenAction;
        // The navigation screen's title comes from the session name once per load, so a later
        // rename shows only after a reload.
        apresentacaoNavegacaoSprayer2DPonteHVeiculoGuia.ModeloApresentacao.Titulo = ModeloApresentacao.Sessao.Nome;

        // Each load opens the navigation screen, whatever screen was shown before unloading.
        FuncaoScreenAction(TiposTelas.ApresentacaoNavegacao);
    }

    protected override void OnUnloaded(RoutedEventArgs e)
    {
        base.OnUnloaded(e);

        ModeloApresentacao.ModeloAplicacaoControladorPulv.AlarmeAlterado -= ShowPopupAlarme;
        ModeloApresentacao.ModeloAplicacaoControladorPulv.AlarmeResumidoAlterado -= ShowPopupAlarmeResumido;
        apresentacaoConfiguracaoSprayerPonteHVeiculoGuia.ShowScreenAction -= FuncaoScreenAction;
        apresentacaoNavegacaoSprayer2DPonteHVeiculoGuia.ShowScreenAction -= FuncaoScreenAction;
        apresentacaoConfiguracaoTanquePonteHVeiculoGuia.ShowScreenAction -= FuncaoScreenAction;
    }
    
    /// <summary>
    /// Chooses what ScreenShown displays. Every case except navigation and controller options
    /// reuses the configuration screen and passes the OpcoesMenuTelas page to open. For example,
    /// ApresentacaoTanque shows the configuration screen at TelaConfiguracaoTanque. A value with no
    /// case leaves the current content unchanged. Because the method is async void, the caller is
    /// not told when FuncaoVoltar finishes.
    /// </summary>
    async private void FuncaoScreenAction(TiposTelas telas)
    {
        switch (telas)
        {
            case TiposTelas.ApresentacaoConfiguracao:
                // Nenhum opens the configuration screen without asking for a specific menu page.
                ScreenShown.Content =this.apresentacaoConfiguracaoSprayerPonteHVeiculoGuia;
                this.apresentacaoConfiguracaoSprayerPonteHVeiculoGuia
                    .FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.Nenhum);
                break;

            case TiposTelas.ApresentacaoNavegacao:
                ScreenShown.Content = this.apresentacaoNavegacaoSprayer2DPonteHVeiculoGuia;
                break;

            case TiposTelas.ApresentacaoDadosRelatorio:
                ScreenShown.Content = this.apresentacaoConfiguracaoSprayerPonteHVeiculoGuia;
                this.apresentacaoConfiguracaoSprayerPonteHVeiculoGuia
                    .FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaRelatorioDados);                
                break;

            case TiposTelas.ApresentacaoTanque:
                ScreenShown.Content = this.apresentacaoConfiguracaoSprayerPonteHVeiculoGuia;
                this.apresentacaoConfiguracaoSprayerPonteHVeiculoGuia
                    .FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaConfiguracaoTanque);
                break;
            
            case TiposTelas.ApresentacaoTanqueConfigurar:
                ScreenShown.Content = this.apresentacaoConfiguracaoSprayerPonteHVeiculoGuia;
                this.apresentacaoConfiguracaoSprayerPonteHVeiculoGuia
                    .FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaConfigurarOTanque);
                break;
            
            case TiposTelas.ApresentacaoAlarmes:
                ScreenShown.Content = this.apresentacaoConfiguracaoSprayerPonteHVeiculoGuia;    
                this.apresentacaoConfiguracaoSprayerPonteHVeiculoGuia
                    .FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaAlarmes);
                break;

            case TiposTelas.ApresentacaoOpcoesControlador:
                // The only awaited branch. ScreenShown keeps its content and the model's back
                // action runs through WithSync.
                await this.ModeloApresentacao.FuncaoVoltar().WithSync();
                break;
        }
    }

    /// <summary>
    /// Handles AlarmeAlterado. Only two alarm identities produce a pop-up, and any other identity
    /// does nothing.
    /// </summary>
    private void ShowPopupAlarme(ApontamentoAlarmeAlterada<SensoresPulverizacao> alarmePulverizacao)
    {
        // Invoke runs the lambda on the UI thread and blocks the raising thread until it ends, so
        // notifications and brushes change only on the UI thread.
        Dispatcher.UIThread.Invoke(() =>
        {
            if (alarmePulverizacao.ApontamentoAlarme.Identidade.IdentidadeAlarme ==
                FabricaIdentidadeAlarmePulverizacao.CapacidadeTanqueMinimaLitros)
            {
                // Tries to parse "Alarme" as a NotificationType. If that succeeds it uses the
                // parsed type and the longer message. Otherwise it falls back to an Information
                // card with the shorter message. Both use popupExpiration.
                manager?.Show(Enum.TryParse<NotificationType>("Alarme", out var resultado)
                    ? new Notification("Tanque!", "Abastecimento do Tanque do Produto Concluído.", resultado,
                        popupExpiration)
                    : new Notification("Tanque!", "Tanque abastecido.", NotificationType.Information,
                        popupExpiration));
            }
            else if (alarmePulverizacao.ApontamentoAlarme.Identidade.IdentidadeAlarme ==
                     FabricaIdentidadeAlarmePulverizacao.VazaoMinimaLitrosPorMinuto)
            {
                 // Unlike the other pop-ups, this one is given TimeSpan.Zero instead of
                 // popupExpiration, and its card is kept in popupPerdidaSinalGps.
                 popupPerdidaSinalGps = manager?.Show(new Notification("Alarme!", "Perda de Sinal GPS.", NotificationType.Error,
                      TimeSpan.Zero));
                 // Recolours the status-bar icon added in OnInitialized. Nothing shown here sets
                 // it back to its original brush.
                 IconsBarraStatus[0].Foreground = Brush.Parse("#FF575D");
            }
        });    
    }
    
    /// <summary>
    /// Handles AlarmeResumidoAlterado. The tank branch matches ShowPopupAlarme, but the flow branch
    /// shows a timed error card and leaves the icon and popupPerdidaSinalGps unchanged.
    /// </summary>
    private void ShowPopupAlarmeResumido(ApontamentoAlarmeResumidoAlterada<SensoresPulverizacao> alarmeResumidoPulverizacao)
    {
        Dispatcher.UIThread.Invoke(() =>
        {
            if (alarmeResumidoPulverizacao.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme ==
                FabricaIdentidadeAlarmePulverizacao.CapacidadeTanqueMinimaLitros)
            {
                manager?.Show(Enum.TryParse<NotificationType>("Alarme", out var resultado)
                    ? new Notification("Tanque!", "Abastecimento do Tanque do Produto Concluído.", resultado,
                        popupExpiration)
                    : new Notification("Tanque!", "Tanque abastecido.", NotificationType.Information,
                        popupExpiration));
            }
            else if (alarmeResumidoPulverizacao.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme ==
                     FabricaIdentidadeAlarmePulverizacao.VazaoMinimaLitrosPorMinuto)
            {
                 // Uses popupExpiration, so this error card closes by itself after three seconds.
                 manager?.Show(new Notification("Vazao Minima Litros Por Minuto!", "Vazao Minima Litros Por Minuto",
                     NotificationType.Error, popupExpiration));
            }
        });    
    }

}
