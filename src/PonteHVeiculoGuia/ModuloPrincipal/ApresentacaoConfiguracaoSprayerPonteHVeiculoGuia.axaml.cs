/*
 * Hosts a touch menu for the sprayer configuration area, and one sub screen at a time beside it.
 * The constructor builds one flat list of menu buttons, each tied to a private action, and maps
 * each button name to its index. The top menu and each submenu are produced by hiding every button
 * and then showing a subset. FuncaoShowScreenConfiguracaoAction is the single switch that decides
 * the pane state and which injected sub screen fills ContentConfiguracao. The sub screens call
 * that same method to come back. Navigation, tank and controller selection leave this control
 * through the ShowScreenAction event instead.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia.ModuloPrincipal;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Resources;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase.TiposAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasGeraisDeConfiguracao;


namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia.ModuloPrincipal;

/// <summary>
/// Interaction logic for ApresentacaoConfiguracaoSprayerPonteHVeiculoGuia.xaml
/// </summary>
public partial class ApresentacaoConfiguracaoSprayerPonteHVeiculoGuia : UserControl<ModeloApresentacaoSprayerPonteHVeiculoGuia>, INotifyPropertyChanged, IDisposable
{

    /// <summary>
    /// Sub screens injected through the constructor and kept for the control's lifetime; the switch
    /// reuses the same instances each time a menu option is chosen rather than creating new ones.
    /// </summary>
    private readonly ApresentacaoConfiguracaoSistemaStatusPonteHVeiculoGuia apresentacaoConfiguracaoSistemaStatusPonteHVeiculoGuia;
    private readonly ApresentacaoConfiguracaoTanquePonteHVeiculoGuia apresentacaoConfiguracaoTanquePonteHVeiculoGuia;
    /// <summary>
    /// Its type is ApresentacaoConfiguracaoCapacidadeTanque, and it serves the
    /// TelaConfigurarOTanque case, while the field above it serves TelaConfiguracaoTanque.
    /// </summary>
    private readonly ApresentacaoConfiguracaoCapacidadeTanque apresentacaoConfigurarTanquePonteHVeiculoGuia;
    private readonly ApresentacaoDoseTaxaFixaPonteHVeiculoGuia apresentacaoDoseTaxaFixaPonteHVeiculoGuia;
    private readonly ApresentacaoGPSInformacaoPonteHVeiculoGuia apresentacaoGPSInformacaoPonteHVeiculoGuia;
    private readonly ApresentacaoListaDeAlarmes apresentacaoListaDeAlarmes;
    private readonly ApresentacaoSistemaInformacaoPonteHVeiculoGuia apresentacaoSistemaInformacaoPonteHVeiculoGuia;
    private readonly ApresentacaoMapaDoTrabalhoPonteHVeiculoGuia apresentacaoMapaDoTrabalhoPonteHVeiculoGuia;
    private readonly ApresentacaoRelatorio apresentacaoRelatorio;
    private readonly ApresentacaoSistemaConfiguracaoValvulaPonteHVeiculoGuia apresentacaoSistemaConfiguracaoValvulaPonteHVeiculoGuia;
    private readonly ApresentacaoVeiculoConfiguracaoBicosPonteHVeiculoGuia apresentacaoVeiculoConfiguracaoBicosPonteHVeiculoGuia;
    private readonly ModeloAplicacaoControladorPulverizacaoPonteH modeloAplicacaoControladorPulverizacaoPonteH;
    private readonly ModeloAplicacaoControladorVeiculoGuia modeloAplicacaoControladorVeiculoGuia;

    /// <summary>
    /// All dependencies arrive as constructor arguments. The body's order matters: fields, then
    /// InitializeComponent, then the button list, the name index, the top menu, the return
    /// callbacks and finally the empty start screen.
    /// </summary>
    public ApresentacaoConfiguracaoSprayerPonteHVeiculoGuia(
        ApresentacaoConfiguracaoSistemaStatusPonteHVeiculoGuia apresentacaoConfiguracaoSistemaStatusPonteHVeiculoGuia,
        ApresentacaoConfiguracaoTanquePonteHVeiculoGuia apresentacaoConfiguracaoTanquePonteHVeiculoGuia,
        ApresentacaoConfiguracaoCapacidadeTanque apresentacaoConfigurarTanquePonteHVeiculoGuia,
        ApresentacaoDoseTaxaFixaPonteHVeiculoGuia apresentacaoDoseTaxaFixaPonteHVeiculoGuia,
        ApresentacaoGPSInformacaoPonteHVeiculoGuia apresentacaoGPSInformacaoPonteHVeiculoGuia,
        ModeloAplicacaoControladorPulverizacaoPonteH modeloAplicacaoControladorPulverizacaoPonteH,
        ModeloAplicacaoControladorVeiculoGuia modeloAplicacaoControladorVeiculoGuia,
        ApresentacaoListaDeAlarmes apresentacaoListaDeAlarmes,
        ApresentacaoSistemaInformacaoPonteHVeiculoGuia apresentacaoSistemaInformacaoPonteHVeiculoGuia,
        ApresentacaoMapaDoTrabalhoPonteHVeiculoGuia apresentacaoMapaDoTrabalhoPonteHVeiculoGuia,
        ApresentacaoRelatorio apresentacaoRelatorio,
        ApresentacaoSistemaConfiguracaoValvulaPonteHVeiculoGuia apresentacaoSistemaConfiguracaoValvulaPonteHVeiculoGuia,
        ApresentacaoVeiculoConfiguracaoBicosPonteHVeiculoGuia apresentacaoVeiculoConfiguracaoBicosPonteHVeiculoGuia)
    {
        this.apresentacaoRelatorio = apresentacaoRelatorio;
        this.apresentacaoSistemaConfiguracaoValvulaPonteHVeiculoGuia = apresentacaoSistemaConfiguracaoValvulaPonteHVeiculoGuia;
        this.apresentacaoVeiculoConfiguracaoBicosPonteHVeiculoGuia = apresentacaoVeiculoConfiguracaoBicosPonteHVeiculoGuia;
        this.apresentacaoConfigurarTanquePonteHVeiculoGuia = apresentacaoConfigurarTanquePonteHVeiculoGuia;
        this.apresentacaoConfiguracaoSistemaStatusPonteHVeiculoGuia = apresentacaoConfiguracaoSistemaStatusPonteHVeiculoGuia;
        this.apresentacaoConfiguracaoTanquePonteHVeiculoGuia = apresentacaoConfiguracaoTanquePonteHVeiculoGuia;
        this.apresentacaoDoseTaxaFixaPonteHVeiculoGuia = apresentacaoDoseTaxaFixaPonteHVeiculoGuia;
        this.apresentacaoGPSInformacaoPonteHVeiculoGuia = apresentacaoGPSInformacaoPonteHVeiculoGuia;
        this.modeloAplicacaoControladorPulverizacaoPonteH = modeloAplicacaoControladorPulverizacaoPonteH;
        this.modeloAplicacaoControladorVeiculoGuia = modeloAplicacaoControladorVeiculoGuia;
        this.apresentacaoListaDeAlarmes = apresentacaoListaDeAlarmes;
        this.apresentacaoSistemaInformacaoPonteHVeiculoGuia = apresentacaoSistemaInformacaoPonteHVeiculoGuia;
        this.apresentacaoMapaDoTrabalhoPonteHVeiculoGuia = apresentacaoMapaDoTrabalhoPonteHVeiculoGuia;

        // This must run before FuncaoShowScreenConfiguracaoAction at the end of the constructor,
        // because that method touches ExpanderConfiguracoes and ContentConfiguracao, which only
        // exist after the layout is loaded.
        InitializeComponent();

        // The first argument is the name later looked up through menuEsquerdoIndexDictionary. The
        // third is the icon, and the last is the action run when the button is used. Every button
        // is created here once, and menus only change visibility.
        ListaBotoesMenuSub.Add(new EstruturaMenus("NavegacaoMenu", "Navegacao", PulvRecurso.imgNavegacao, FuncaoNavegacao));
        ListaBotoesMenuSub.Add(new EstruturaMenus("ConfiguracaoMenu", "Configuracao", PulvRecurso.imgConfiguracao, FuncaoMenuConfiguracao));
        ListaBotoesMenuSub.Add(new EstruturaMenus("OperacaoMenu", "Operacao", PulvRecurso.imgOperacao, FuncaoMenuOperacao));
        ListaBotoesMenuSub.Add(new EstruturaMenus("TanqueMenu", "Tanque", PulvRecurso.imgTanque, FuncaoTanque));
        ListaBotoesMenuSub.Add(new EstruturaMenus("DadosMenu", "Dados", PulvRecurso.imgDados, FuncaoDados));
        ListaBotoesMenuSub.Add(new EstruturaMenus("AlarmesMenu", "Alarmes", PulvRecurso.imgAlarmes, FuncaoAlarmes));
        ListaBotoesMenuSub.Add(new EstruturaMenus("SistemaSubMenu", "Sistema", PulvRecurso.imgSistema, FuncaoSubMenuSistema));
        ListaBotoesMenuSub.Add(new EstruturaMenus("VeiculoSubMenu", "Veículo", PulvRecurso.imgVeiculo, FuncaoSubMenuVeiculo));
        ListaBotoesMenuSub.Add(new EstruturaMenus("DoseBotao", "Dose", PulvRecurso.imgDose, FuncaoDoseBotao));
        ListaBotoesMenuSub.Add(new EstruturaMenus("CalibrarBotao", "Calibrar", PulvRecurso.imgCalibrar, FuncaoCalibrarBotao));
        ListaBotoesMenuSub.Add(new EstruturaMenus("GpsSubMenu", "GPS", PulvRecurso.imgGps, FuncaoSubMenuGps));
        ListaBotoesMenuSub.Add(new EstruturaMenus("ValvulaRegBotao", "Válvula Reg.", PulvRecurso.imgValReg, FuncaoValvulaRegBotao));
        ListaBotoesMenuSub.Add(new EstruturaMenus("InfoBotao", "Informacao", PulvRecurso.imgInformacao, FuncaoInformacaoSistemaBotao));
        ListaBotoesMenuSub.Add(new EstruturaMenus("StatusBotao", "Status", PulvRecurso.imgStatus, FuncaoStatusBotao));
        ListaBotoesMenuSub.Add(new EstruturaMenus("AjustesVeiculoBotao", "Ajustes Veículo", PulvRecurso.imgAjustesVeiculo, FuncaoAjustesVeiculoBotao));
        ListaBotoesMenuSub.Add(new EstruturaMenus("SecoesBotao", "Seções", PulvRecurso.imgSecoes, FuncaoSecoesBotao));
        ListaBotoesMenuSub.Add(new EstruturaMenus("BicosBotao", "Bicos", PulvRecurso.imgBicos, FuncaoBicosBotao));
        ListaBotoesMenuSub.Add(new EstruturaMenus("BarraLuzBotao", "Barra de Luz", PulvRecurso.imgBarraLuz, FuncaoBarraLuzBotao));
        // This GPS information button reuses the same icon as the system InfoBotao, but it has its
        // own name and action.
        ListaBotoesMenuSub.Add(new EstruturaMenus("InformacaoGpsBotao", "Informação", PulvRecurso.imgInformacao, FuncaoInformacaoGpsBotao));
        ListaBotoesMenuSub.Add(new EstruturaMenus("ConfiguracaoGpsBotao", "Configuração", PulvRecurso.imgConfiguracaoGps, FuncaoConfiguracaoGpsBotao));
        ListaBotoesMenuSub.Add(new EstruturaMenus("AntenaGpsBotao", "Antena", PulvRecurso.imgAntena, FuncaoAntenaGpsBotao));
        // Labelled "Aplicação", but its action opens the TelaImplementoGps case.
        ListaBotoesMenuSub.Add(new EstruturaMenus("AplicacaoGpsBotao", "Aplicação", PulvRecurso.imgImplemento, FuncaoAplicacaoGpsBotao));
        ListaBotoesMenuSub.Add(new EstruturaMenus("SecaoCentralGpsBotao", "Seção Central", PulvRecurso.imgSecaoCentral, FuncaoSecaoCentralGpsBotao));

        // Relatório and Mapa are shown only by the Dados submenu. VoltarAoMenuPrincipal is the
        // shared return button shown by every submenu.
        ListaBotoesMenuSub.Add(new EstruturaMenus("RelatorioBotao", "Relatório", PulvRecurso.imgRelatorio, FuncaoRelatorioBotao));
        ListaBotoesMenuSub.Add(new EstruturaMenus("MapaBotao", "Mapa", PulvRecurso.imgMapa, FuncaoMapaBotao));
        ListaBotoesMenuSub.Add(new EstruturaMenus("VoltarAoMenuPrincipal", "Voltar", PulvRecurso.imgVoltar, FuncaoVoltarAoMenuPrincipal));

        // Maps each button name to its position in the list. With the order above, NavegacaoMenu
        // is 0, SecaoCentralGpsBotao is 22, RelatorioBotao is 23 and VoltarAoMenuPrincipal is 25.
        // Dictionary.Add throws on a repeated name, so every name must be unique.
        for (int indice = 0; indice < ListaBotoesMenuSub.Count; indice++)
        {
            menuEsquerdoIndexDictionary.Add(ListaBotoesMenuSub[indice].NomeBotao, indice);
        }

        // Shows the six top-level buttons before any screen is chosen.
        FuncaoMenuPrincipal();

        // Each sub screen's Voltar returns to this menu; the tank configuration returns to the tank.
        apresentacaoConfiguracaoSistemaStatusPonteHVeiculoGuia.ShowTelaConfiguracaoAction = FuncaoShowScreenConfiguracaoAction;
        apresentacaoDoseTaxaFixaPonteHVeiculoGuia.ShowTelaConfiguracaoAction = FuncaoShowScreenConfiguracaoAction;
        apresentacaoGPSInformacaoPonteHVeiculoGuia.ShowTelaConfiguracaoAction = FuncaoShowScreenConfiguracaoAction;
        apresentacaoListaDeAlarmes.ShowTelaConfiguracaoAction = FuncaoShowScreenConfiguracaoAction;
        apresentacaoSistemaInformacaoPonteHVeiculoGuia.ShowTelaConfiguracaoAction = FuncaoShowScreenConfiguracaoAction;
        apresentacaoMapaDoTrabalhoPonteHVeiculoGuia.ShowTelaConfiguracaoAction = FuncaoShowScreenConfiguracaoAction;
        apresentacaoSistemaConfiguracaoValvulaPonteHVeiculoGuia.ShowTelaConfiguracaoAction = FuncaoShowScreenConfiguracaoAction;
        apresentacaoVeiculoConfiguracaoBicosPonteHVeiculoGuia.ShowTelaConfiguracaoAction = FuncaoShowScreenConfiguracaoAction;
        apresentacaoConfiguracaoTanquePonteHVeiculoGuia.ShowTelaConfiguracaoAction = FuncaoShowScreenConfiguracaoAction;
        // These two screens take their return callback on their ModeloApresentacao as a delegate
        // returning bool, rather than through ShowTelaConfiguracaoAction, so a lambda adapts the
        // call.
        apresentacaoRelatorio.ModeloApresentacao.VoltarAoMenu = () => { FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.Nenhum); return true; };
        apresentacaoConfigurarTanquePonteHVeiculoGuia.ModeloApresentacao.VoltarAoMenu = () => { FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaConfiguracaoTanque); return true; };

        // Starts with the menu pane open and no sub screen loaded.
        FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.Nenhum);
    }


    /// <summary>
    /// Button name to list index. Lookups elsewhere use the indexer, so a misspelled name throws
    /// KeyNotFoundException when that menu is opened.
    /// </summary>
    private Dictionary<string, int> menuEsquerdoIndexDictionary = new Dictionary<string, int>();

    private string nomeMenuAtual = string.Empty;
    /// <summary>
    /// Submenu title text. Unlike OcultarVisualizarTitulo, the setter raises PropertyChanged on
    /// every assignment, even when the value is unchanged.
    /// </summary>
    public string NomeMenuAtual
    {
        get { return nomeMenuAtual; }
        set
        {
            nomeMenuAtual = value;
            OnPropertyChanged(nameof(NomeMenuAtual));
        }
    }

    /// <summary>
    /// Raised for screens that live outside this control. It is invoked with DynamicInvoke, and the
    /// null-conditional skips it when nobody has subscribed.
    /// </summary>
    public event Action<TiposTelas>? ShowScreenAction;

    private bool ocultarVisualizarTitulo;

    /// <summary>
    /// False in the top menu and true in each submenu, where it is set together with NomeMenuAtual.
    /// Repeated equal values raise no notification.
    /// </summary>
    public bool OcultarVisualizarTitulo
    {
        get { return ocultarVisualizarTitulo; }
        set
        {
            if (ocultarVisualizarTitulo == value) { return; }
            ocultarVisualizarTitulo = value;
            OnPropertyChanged(nameof(OcultarVisualizarTitulo));
        }
    }



    /// <summary>
    /// Getter-only, so the bound collection instance never changes. Menus change only each item's
    /// IsVisible, never the list's contents or order, which keeps the indexes in
    /// menuEsquerdoIndexDictionary valid.
    /// </summary>
    public ObservableCollection<EstruturaMenus> ListaBotoesMenuSub { get; } = new();

    /// <summary>
    /// Public because sub screens call it through ShowTelaConfiguracaoAction. Nenhum opens the pane
    /// and clears the content area. Most other cases keep the expander visible, close its pane, and
    /// put either a sub screen or null into ContentConfiguracao. Enum values without a case change
    /// nothing.
    /// </summary>
    public void FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas tela)
    {

        switch (tela)
        {
            case OpcoesMenuTelas.Nenhum:
                // For example, a sub screen's return with Nenhum lands here. The pane is reopened
                // so the menu is usable, and the previous sub screen is removed from the content
                // area.
                ExpanderConfiguracoes.IsPaneOpen = true;
                ExpanderConfiguracoes.IsVisible = true;
                ContentConfiguracao.Content = null;
                break;

            case OpcoesMenuTelas.TelaValvulaReguladora:
                ExpanderConfiguracoes.IsVisible = true;
                ExpanderConfiguracoes.IsPaneOpen = false;
                // Abrir runs before the screen is attached, so its data is reloaded on every
                // visit, not just the first. The bicos case follows the same order.
                apresentacaoSistemaConfiguracaoValvulaPonteHVeiculoGuia.Abrir(null);
                ContentConfiguracao.Content = apresentacaoSistemaConfiguracaoValvulaPonteHVeiculoGuia;
                break;

            // Leaves the expander and the content area exactly as they were; the
            // TelaFluxometroConfiguracao case behaves the same way.
            case OpcoesMenuTelas.TelaSetupInicial:

                break;

            case OpcoesMenuTelas.TelaInformacaoSistema:
                ExpanderConfiguracoes.IsVisible = true;
                ExpanderConfiguracoes.IsPaneOpen = false;
                ContentConfiguracao.Content = apresentacaoSistemaInformacaoPonteHVeiculoGuia;
                break;

            case OpcoesMenuTelas.TelaStatusSistema:
                ExpanderConfiguracoes.IsVisible = true;
                ExpanderConfiguracoes.IsPaneOpen = false;
                ContentConfiguracao.Content = apresentacaoConfiguracaoSistemaStatusPonteHVeiculoGuia;
                break;

            case OpcoesMenuTelas.TelaSetupVeiculo:
                ExpanderConfiguracoes.IsVisible = true;
                ExpanderConfiguracoes.IsPaneOpen = false;
                // The pane is closed but ContentConfiguracao is emptied, so the area shows nothing
                // for this option. Several cases below end the same way.
                ContentConfiguracao.Content = null;
                break;

            case OpcoesMenuTelas.TelaSecoesVeiculo:
                ExpanderConfiguracoes.IsVisible = true;
                ExpanderConfiguracoes.IsPaneOpen = false;
                ContentConfiguracao.Content = null;
                break;

            case OpcoesMenuTelas.TelaBicosVeiculo:
                ExpanderConfiguracoes.IsVisible = true;
                ExpanderConfiguracoes.IsPaneOpen = false;
                apresentacaoVeiculoConfiguracaoBicosPonteHVeiculoGuia.Abrir(null);
                ContentConfiguracao.Content = apresentacaoVeiculoConfiguracaoBicosPonteHVeiculoGuia;
                break;

            case OpcoesMenuTelas.TelaBarraDeLuzVeiculo:
                ExpanderConfiguracoes.IsVisible = true;
                ExpanderConfiguracoes.IsPaneOpen = false;
                ContentConfiguracao.Content = null;
                break;

            case OpcoesMenuTelas.TelaInformacaoGps:
                ExpanderConfiguracoes.IsVisible = true;
                ExpanderConfiguracoes.IsPaneOpen = false;
                ContentConfiguracao.Content = apresentacaoGPSInformacaoPonteHVeiculoGuia;
                break;

            case OpcoesMenuTelas.TelaConfiguracaoGps:
                ExpanderConfiguracoes.IsVisible = true;
                ExpanderConfiguracoes.IsPaneOpen = false;
                ContentConfiguracao.Content = null;
                break;

            case OpcoesMenuTelas.TelaAntenaGps:
                ExpanderConfiguracoes.IsVisible = true;
                ExpanderConfiguracoes.IsPaneOpen = false;
                ContentConfiguracao.Content = null;
                break;

            case OpcoesMenuTelas.TelaImplementoGps:
                ExpanderConfiguracoes.IsVisible = true;
                ExpanderConfiguracoes.IsPaneOpen = false;
                ContentConfiguracao.Content = null;
                break;

            // The assignments are in a different order here, but the end state matches the other
            // null-content cases.
            case OpcoesMenuTelas.TelaSecaoCentralGps:
                ContentConfiguracao.Content = null;
                ExpanderConfiguracoes.IsVisible = true;
                ExpanderConfiguracoes.IsPaneOpen = false;
                break;

            case OpcoesMenuTelas.TelaFluxometroConfiguracao:


                break;

            case OpcoesMenuTelas.TelaDoseConfiguracao:
                ExpanderConfiguracoes.IsVisible = true;
                ExpanderConfiguracoes.IsPaneOpen = false;
                ContentConfiguracao.Content = apresentacaoDoseTaxaFixaPonteHVeiculoGuia;
                break;

            case OpcoesMenuTelas.TelaCalibrarConfiguracao:
                ExpanderConfiguracoes.IsVisible = true;
                ExpanderConfiguracoes.IsPaneOpen = false;
                ContentConfiguracao.Content = null;
                break;

            case OpcoesMenuTelas.TelaRelatorioDados:
                ExpanderConfiguracoes.IsVisible = true;
                ExpanderConfiguracoes.IsPaneOpen = false;
                // Reopens the report with the TrabalhoAtual already held by its own presentation
                // model, so the report follows whatever work that model currently points at.
                apresentacaoRelatorio.Abrir(apresentacaoRelatorio.ModeloApresentacao.TrabalhoAtual);
                ContentConfiguracao.Content = apresentacaoRelatorio;
                break;

            case OpcoesMenuTelas.TelaMapaDados:
                ExpanderConfiguracoes.IsVisible = true;
                ExpanderConfiguracoes.IsPaneOpen = false;
                ContentConfiguracao.Content = apresentacaoMapaDoTrabalhoPonteHVeiculoGuia;
                break;

            case OpcoesMenuTelas.TelaConfiguracaoTanque:
                ExpanderConfiguracoes.IsVisible = true;
                ExpanderConfiguracoes.IsPaneOpen = false;
                ContentConfiguracao.Content = apresentacaoConfiguracaoTanquePonteHVeiculoGuia;
                break;

            case OpcoesMenuTelas.TelaConfigurarOTanque:
                // The only case that hides the whole expander, leaving the tank capacity screen on
                // its own. Its VoltarAoMenu callback returns to TelaConfiguracaoTanque, which
                // makes the expander visible again. No menu button in this control selects this
                // case.
                ExpanderConfiguracoes.IsVisible = false;
                ExpanderConfiguracoes.IsPaneOpen = false;
                // Usar isso apenas para maquinas apenas com Pulverizador não usar para as com Granulador ou Distribuidor
                apresentacaoConfigurarTanquePonteHVeiculoGuia.Abrir(new[] { new IdentidadeTipoControlador(FabricaIdentidadeTipoAplicacao.Pulverizacao, 2) });
                ContentConfiguracao.Content = apresentacaoConfigurarTanquePonteHVeiculoGuia;
                break;

            case OpcoesMenuTelas.TelaAlarmes:
                ExpanderConfiguracoes.IsVisible = true;
                ExpanderConfiguracoes.IsPaneOpen = false;
                ContentConfiguracao.Content = apresentacaoListaDeAlarmes;
                break;

            case OpcoesMenuTelas.TelaOperacao:
                ExpanderConfiguracoes.IsVisible = true;
                ExpanderConfiguracoes.IsPaneOpen = false;
                ContentConfiguracao.Content = null;
                break;

        }
    }

    /// <summary>
    /// Disposes only when the current Content is IDisposable. In that case it disposes the content
    /// and then the seven sub screens listed. Otherwise the method does nothing.
    /// </summary>
    public void Dispose()
    {
        if (this.Content is IDisposable form)
        {
            form.Dispose();

            apresentacaoConfiguracaoSistemaStatusPonteHVeiculoGuia.Dispose();
            apresentacaoConfiguracaoTanquePonteHVeiculoGuia.Dispose();
            apresentacaoDoseTaxaFixaPonteHVeiculoGuia.Dispose();
            apresentacaoGPSInformacaoPonteHVeiculoGuia.Dispose();
            apresentacaoListaDeAlarmes.Dispose();
            apresentacaoSistemaInformacaoPonteHVeiculoGuia.Dispose();
            apresentacaoMapaDoTrabalhoPonteHVeiculoGuia.Dispose();
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Raised by the two bindable properties above. The null-conditional skips it when no binding
    /// is attached.
    /// </summary>
    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Hides every button so that the caller can then show only its own subset. Each menu function
    /// relies on calling this first.
    /// </summary>
    private void ClearBotoesMenuDireito()
    {
        foreach (EstruturaMenus botao in ListaBotoesMenuSub)
        {
            botao.IsVisible = false;
            this.Dispose();
        }
    }

    /// <summary>
    /// Top-level menu: title hidden and six main buttons shown. NomeMenuAtual is left with its last
    /// value, and ContentConfiguracao is not touched.
    /// </summary>
    private void FuncaoMenuPrincipal()
    {
        OcultarVisualizarTitulo = false;

        ClearBotoesMenuDireito();
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["NavegacaoMenu"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["ConfiguracaoMenu"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["OperacaoMenu"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["TanqueMenu"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["DadosMenu"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["AlarmesMenu"]].IsVisible = true;
    }

    /// <summary>
    /// Navigation is a separate screen, so it is requested from the owner through ShowScreenAction
    /// rather than through the local switch.
    /// </summary>
    private void FuncaoNavegacao()
    {
        ShowScreenAction?.DynamicInvoke(TiposTelas.ApresentacaoNavegacao);
    }

    /// <summary>
    /// Submenu pattern, also used for Dados, GPS, Veículo and Sistema: show the title with its
    /// name, hide everything, then show this submenu's buttons plus the shared Voltar button.
    /// </summary>
    private void FuncaoMenuConfiguracao()
    {
        OcultarVisualizarTitulo = true;
        NomeMenuAtual = "Configuração";

        ClearBotoesMenuDireito();
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["SistemaSubMenu"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["VeiculoSubMenu"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["DoseBotao"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["CalibrarBotao"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["GpsSubMenu"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["VoltarAoMenuPrincipal"]].IsVisible = true;
    }

    /// <summary>
    /// Alarmes is a top-level button that opens its screen directly in the content area, without a
    /// submenu.
    /// </summary>
    private void FuncaoAlarmes()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaAlarmes);
    }

    /// <summary>
    /// The Dados submenu offers only Relatório and Mapa besides Voltar.
    /// </summary>
    private void FuncaoDados()
    {
        OcultarVisualizarTitulo = true;
        NomeMenuAtual = "Dados";

        ClearBotoesMenuDireito();

        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["RelatorioBotao"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["MapaBotao"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["VoltarAoMenuPrincipal"]].IsVisible = true;
    }

    /// <summary>
    /// Five GPS options plus Voltar. Each option maps to its own OpcoesMenuTelas case.
    /// </summary>
    private void FuncaoSubMenuGps()
    {
        OcultarVisualizarTitulo = true;
        NomeMenuAtual = "GPS";

        ClearBotoesMenuDireito();

        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["InformacaoGpsBotao"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["ConfiguracaoGpsBotao"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["AntenaGpsBotao"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["AplicacaoGpsBotao"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["SecaoCentralGpsBotao"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["VoltarAoMenuPrincipal"]].IsVisible = true;


    }

    /// <summary>
    /// Vehicle submenu. Of its four options, only Bicos puts a sub screen into the content area;
    /// the other three clear it.
    /// </summary>
    private void FuncaoSubMenuVeiculo()
    {
        OcultarVisualizarTitulo = true;
        NomeMenuAtual = "Veículo";

        ClearBotoesMenuDireito();

        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["AjustesVeiculoBotao"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["SecoesBotao"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["BicosBotao"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["BarraLuzBotao"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["VoltarAoMenuPrincipal"]].IsVisible = true;
    }

    /// <summary>
    /// System submenu: regulating valve, information and status, each backed by an injected sub
    /// screen.
    /// </summary>
    private void FuncaoSubMenuSistema()
    {
        OcultarVisualizarTitulo = true;
        NomeMenuAtual = "Sistema";

        ClearBotoesMenuDireito();

        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["ValvulaRegBotao"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["InfoBotao"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["StatusBotao"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["VoltarAoMenuPrincipal"]].IsVisible = true;
    }

    /// <summary>
    /// Like Navegacao, the tank screen lives outside this control, so it is requested from the
    /// owner through ShowScreenAction.
    /// </summary>
    private void FuncaoTanque()
    {
        ShowScreenAction?.DynamicInvoke(TiposTelas.ApresentacaoTanque);
    }

    /// <summary>
    /// Leaf buttons from here down only forward a fixed OpcoesMenuTelas value to the switch. All
    /// layout and screen choices stay in FuncaoShowScreenConfiguracaoAction.
    /// </summary>
    private void FuncaoSecaoCentralGpsBotao()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaSecaoCentralGps);
    }

    /// <summary>
    /// Labelled "Aplicação" in the GPS submenu, but it selects TelaImplementoGps.
    /// </summary>
    private void FuncaoAplicacaoGpsBotao()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaImplementoGps);
    }

    private void FuncaoAntenaGpsBotao()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaAntenaGps);
    }

    private void FuncaoConfiguracaoGpsBotao()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaConfiguracaoGps);
    }

    private void FuncaoInformacaoGpsBotao()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaInformacaoGps);
    }

    private void FuncaoBarraLuzBotao()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaBarraDeLuzVeiculo);
    }

    private void FuncaoSecoesBotao()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaSecoesVeiculo);
    }

    private void FuncaoInformacaoSistemaBotao()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaInformacaoSistema);
    }

    private void FuncaoStatusBotao()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaStatusSistema);
    }

    private void FuncaoValvulaRegBotao()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaValvulaReguladora);
    }

    private void FuncaoMapaBotao()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaMapaDados);
    }

    private void FuncaoRelatorioBotao()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaRelatorioDados);
    }

    private void FuncaoBicosBotao()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaBicosVeiculo);
    }

    private void FuncaoAjustesVeiculoBotao()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaSetupVeiculo);
    }

    private void FuncaoCalibrarBotao()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaCalibrarConfiguracao);
    }

    private void FuncaoDoseBotao()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaDoseConfiguracao);
    }

    /// <summary>
    /// Operação is a top-level button that goes straight to the switch, whose TelaOperacao case
    /// closes the pane and empties the content area.
    /// </summary>
    private void FuncaoMenuOperacao()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesMenuTelas.TelaOperacao);
    }

    /// <summary>
    /// Same button set as FuncaoMenuPrincipal. It does not reset ContentConfiguracao, so a sub
    /// screen opened from a submenu stays visible after returning to the top menu.
    /// </summary>
    private void FuncaoVoltarAoMenuPrincipal()
    {
        OcultarVisualizarTitulo = false;

        ClearBotoesMenuDireito();
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["NavegacaoMenu"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["ConfiguracaoMenu"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["OperacaoMenu"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["TanqueMenu"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["DadosMenu"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["AlarmesMenu"]].IsVisible = true;
    }


    /// <summary>
    /// Click handler with the Avalonia routed-event signature. It asks the owner, through
    /// ShowScreenAction, to show the controller options screen.
    /// </summary>
    private void SelecaoAplicacao_Click(object? sender, RoutedEventArgs e)
    {
        ShowScreenAction?.DynamicInvoke(TiposTelas.ApresentacaoOpcoesControlador);
    }
}
