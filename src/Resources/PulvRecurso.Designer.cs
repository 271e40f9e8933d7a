namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Resources {
    /// <summary>
    ///   Uma classe de recurso de tipo de alta segurança, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class PulvRecurso {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PulvRecurso() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Resources.PulvRecurso" +
                            "", typeof(PulvRecurso).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso de tipo de alta segurança.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static byte[] adicionar_bandeira {
            get {
                object obj = ResourceManager.GetObject("adicionar_bandeira", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] cancelar {
            get {
                object obj = ResourceManager.GetObject("cancelar", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static string ConfiguracaoSprayerPonteHVeiculoGuiaPopUpBtnNao {
            get {
                return ResourceManager.GetString("ConfiguracaoSprayerPonteHVeiculoGuiaPopUpBtnNao", resourceCulture);
            }
        }
        
        public static string ConfiguracaoSprayerPonteHVeiculoGuiaPopUpBtnSim {
            get {
                return ResourceManager.GetString("ConfiguracaoSprayerPonteHVeiculoGuiaPopUpBtnSim", resourceCulture);
            }
        }
        
        public static string ConfiguracaoSprayerPonteHVeiculoGuiaPopUpPergunta {
            get {
                return ResourceManager.GetString("ConfiguracaoSprayerPonteHVeiculoGuiaPopUpPergunta", resourceCulture);
            }
        }
        
        public static string ConfiguracaoSprayerPonteHVeiculoGuiaPopUpSelecaoAplicacao {
            get {
                return ResourceManager.GetString("ConfiguracaoSprayerPonteHVeiculoGuiaPopUpSelecaoAplicacao", resourceCulture);
            }
        }
        
        public static string ConfiguracaoSprayerPonteHVeiculoGuiaPulverizacao {
            get {
                return ResourceManager.GetString("ConfiguracaoSprayerPonteHVeiculoGuiaPulverizacao", resourceCulture);
            }
        }
        
        public static string ConfiguracaoSprayerPonteHVeiculoGuiaSelecionarAplicacao {
            get {
                return ResourceManager.GetString("ConfiguracaoSprayerPonteHVeiculoGuiaSelecionarAplicacao", resourceCulture);
            }
        }
        
        public static string ConfiguracaoTanquePonteHVeiculoGuiaAbastecer {
            get {
                return ResourceManager.GetString("ConfiguracaoTanquePonteHVeiculoGuiaAbastecer", resourceCulture);
            }
        }
        
        public static string ConfiguracaoTanquePonteHVeiculoGuiaAbastecerTanqueL {
            get {
                return ResourceManager.GetString("ConfiguracaoTanquePonteHVeiculoGuiaAbastecerTanqueL", resourceCulture);
            }
        }
        
        public static string ConfiguracaoTanquePonteHVeiculoGuiaAbastecimento {
            get {
                return ResourceManager.GetString("ConfiguracaoTanquePonteHVeiculoGuiaAbastecimento", resourceCulture);
            }
        }
        
        public static string ConfiguracaoTanquePonteHVeiculoGuiaCapacidadePresenteTanqueL {
            get {
                return ResourceManager.GetString("ConfiguracaoTanquePonteHVeiculoGuiaCapacidadePresenteTanqueL", resourceCulture);
            }
        }
        
        public static string ConfiguracaoTanquePonteHVeiculoGuiaCompletar {
            get {
                return ResourceManager.GetString("ConfiguracaoTanquePonteHVeiculoGuiaCompletar", resourceCulture);
            }
        }
        
        public static string ConfiguracaoTanquePonteHVeiculoGuiaConfiguracoesDoTanque {
            get {
                return ResourceManager.GetString("ConfiguracaoTanquePonteHVeiculoGuiaConfiguracoesDoTanque", resourceCulture);
            }
        }
        
        public static string ConfiguracaoTanquePonteHVeiculoGuiaConfigurar {
            get {
                return ResourceManager.GetString("ConfiguracaoTanquePonteHVeiculoGuiaConfigurar", resourceCulture);
            }
        }
        
        public static string ConfiguracaoTanquePonteHVeiculoGuiaInsiraValor {
            get {
                return ResourceManager.GetString("ConfiguracaoTanquePonteHVeiculoGuiaInsiraValor", resourceCulture);
            }
        }
        
        public static string ConfiguracaoTanquePonteHVeiculoGuiaLitrosRestantes {
            get {
                return ResourceManager.GetString("ConfiguracaoTanquePonteHVeiculoGuiaLitrosRestantes", resourceCulture);
            }
        }
        
        public static string ConfiguracaoTanquePonteHVeiculoGuiaPopUpCompletarTank {
            get {
                return ResourceManager.GetString("ConfiguracaoTanquePonteHVeiculoGuiaPopUpCompletarTank", resourceCulture);
            }
        }
        
        public static string ConfiguracaoTanquePonteHVeiculoGuiaPopUpFechar {
            get {
                return ResourceManager.GetString("ConfiguracaoTanquePonteHVeiculoGuiaPopUpFechar", resourceCulture);
            }
        }
        
        public static string ConfiguracaoTanquePonteHVeiculoGuiaPopUpIncompletoTank {
            get {
                return ResourceManager.GetString("ConfiguracaoTanquePonteHVeiculoGuiaPopUpIncompletoTank", resourceCulture);
            }
        }
        
        public static byte[] gerar_curva {
            get {
                object obj = ResourceManager.GetObject("gerar_curva", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] IconSeta {
            get {
                object obj = ResourceManager.GetObject("IconSeta", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgAjustes {
            get {
                object obj = ResourceManager.GetObject("imgAjustes", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgAjustesVeiculo {
            get {
                object obj = ResourceManager.GetObject("imgAjustesVeiculo", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgAlarmes {
            get {
                object obj = ResourceManager.GetObject("imgAlarmes", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgAlinhar {
            get {
                object obj = ResourceManager.GetObject("imgAlinhar", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgAntena {
            get {
                object obj = ResourceManager.GetObject("imgAntena", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgAutomatico {
            get {
                object obj = ResourceManager.GetObject("imgAutomatico", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgBandeira {
            get {
                object obj = ResourceManager.GetObject("imgBandeira", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgBarraLuz {
            get {
                object obj = ResourceManager.GetObject("imgBarraLuz", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgBicos {
            get {
                object obj = ResourceManager.GetObject("imgBicos", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgBordadura {
            get {
                object obj = ResourceManager.GetObject("imgBordadura", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgCalibrar {
            get {
                object obj = ResourceManager.GetObject("imgCalibrar", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgConfiguracao {
            get {
                object obj = ResourceManager.GetObject("imgConfiguracao", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgConfiguracaoGps {
            get {
                object obj = ResourceManager.GetObject("imgConfiguracaoGps", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgContinuar {
            get {
                object obj = ResourceManager.GetObject("imgContinuar", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgCorte {
            get {
                object obj = ResourceManager.GetObject("imgCorte", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgCurva {
            get {
                object obj = ResourceManager.GetObject("imgCurva", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgCurvaLivre {
            get {
                object obj = ResourceManager.GetObject("imgCurvaLivre", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgDados {
            get {
                object obj = ResourceManager.GetObject("imgDados", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgDesviar {
            get {
                object obj = ResourceManager.GetObject("imgDesviar", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgDose {
            get {
                object obj = ResourceManager.GetObject("imgDose", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgFinalizar {
            get {
                object obj = ResourceManager.GetObject("imgFinalizar", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgFluxometro {
            get {
                object obj = ResourceManager.GetObject("imgFluxometro", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgGerenciar {
            get {
                object obj = ResourceManager.GetObject("imgGerenciar", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgGps {
            get {
                object obj = ResourceManager.GetObject("imgGps", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgImplemento {
            get {
                object obj = ResourceManager.GetObject("imgImplemento", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgImport {
            get {
                object obj = ResourceManager.GetObject("imgImport", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgImportar {
            get {
                object obj = ResourceManager.GetObject("imgImportar", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgInformacao {
            get {
                object obj = ResourceManager.GetObject("imgInformacao", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgIniciar {
            get {
                object obj = ResourceManager.GetObject("imgIniciar", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgLimpar {
            get {
                object obj = ResourceManager.GetObject("imgLimpar", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgLinhas {
            get {
                object obj = ResourceManager.GetObject("imgLinhas", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgMais {
            get {
                object obj = ResourceManager.GetObject("imgMais", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgManual {
            get {
                object obj = ResourceManager.GetObject("imgManual", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgMapa {
            get {
                object obj = ResourceManager.GetObject("imgMapa", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgNavegacao {
            get {
                object obj = ResourceManager.GetObject("imgNavegacao", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgOcultar {
            get {
                object obj = ResourceManager.GetObject("imgOcultar", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgOcultarDesabilitado {
            get {
                object obj = ResourceManager.GetObject("imgOcultarDesabilitado", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgOperacao {
            get {
                object obj = ResourceManager.GetObject("imgOperacao", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgPausar {
            get {
                object obj = ResourceManager.GetObject("imgPausar", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgPontoA {
            get {
                object obj = ResourceManager.GetObject("imgPontoA", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgPontoB {
            get {
                object obj = ResourceManager.GetObject("imgPontoB", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgRelatorio {
            get {
                object obj = ResourceManager.GetObject("imgRelatorio", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgReta {
            get {
                object obj = ResourceManager.GetObject("imgReta", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgSecaoCentral {
            get {
                object obj = ResourceManager.GetObject("imgSecaoCentral", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgSecoes {
            get {
                object obj = ResourceManager.GetObject("imgSecoes", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgSistema {
            get {
                object obj = ResourceManager.GetObject("imgSistema", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgStatus {
            get {
                object obj = ResourceManager.GetObject("imgStatus", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgTanque {
            get {
                object obj = ResourceManager.GetObject("imgTanque", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgValReg {
            get {
                object obj = ResourceManager.GetObject("imgValReg", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgVeiculo {
            get {
                object obj = ResourceManager.GetObject("imgVeiculo", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] imgVoltar {
            get {
                object obj = ResourceManager.GetObject("imgVoltar", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] manobra {
            get {
                object obj = ResourceManager.GetObject("manobra", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaAoCentro {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaAoCentro", resourceCulture);
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaAreaPercorrida {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaAreaPercorrida", resourceCulture);
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaAutomático {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaAutomático", resourceCulture);
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaCancelar {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaCancelar", resourceCulture);
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaCarregar {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaCarregar", resourceCulture);
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaCriar {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaCriar", resourceCulture);
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaDireita {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaDireita", resourceCulture);
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaDistânciaBandeira {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaDistânciaBandeira", resourceCulture);
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaDoseReal {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaDoseReal", resourceCulture);
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaDoseTeorica {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaDoseTeorica", resourceCulture);
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaEsquerda {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaEsquerda", resourceCulture);
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaImplemento {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaImplemento", resourceCulture);
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaImportarBordadura {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaImportarBordadura", resourceCulture);
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaImportarLinhas {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaImportarLinhas", resourceCulture);
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaIniciarBordadura {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaIniciarBordadura", resourceCulture);
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaManual {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaManual", resourceCulture);
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaPopUpLimiteImplemento {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaPopUpLimiteImplemento", resourceCulture);
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaRendimento {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaRendimento", resourceCulture);
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaSelecionarLinha {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaSelecionarLinha", resourceCulture);
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaSelecionarSHP {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaSelecionarSHP", resourceCulture);
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaSelecioneDBF {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaSelecioneDBF", resourceCulture);
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaTanque {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaTanque", resourceCulture);
            }
        }
        
        public static string NavegacaoSprayer2DPonteHVeiculoGuiaTempoTrabalhado {
            get {
                return ResourceManager.GetString("NavegacaoSprayer2DPonteHVeiculoGuiaTempoTrabalhado", resourceCulture);
            }
        }
        
        public static byte[] pause {
            get {
                object obj = ResourceManager.GetObject("pause", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] play {
            get {
                object obj = ResourceManager.GetObject("play", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] realinhar {
            get {
                object obj = ResourceManager.GetObject("realinhar", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] remover_bandeira {
            get {
                object obj = ResourceManager.GetObject("remover_bandeira", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] seta_dianteira {
            get {
                object obj = ResourceManager.GetObject("seta_dianteira", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] seta_direita {
            get {
                object obj = ResourceManager.GetObject("seta_direita", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] seta_esquerda {
            get {
                object obj = ResourceManager.GetObject("seta_esquerda", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] seta_ponto_zero {
            get {
                object obj = ResourceManager.GetObject("seta_ponto_zero", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] seta_traseira {
            get {
                object obj = ResourceManager.GetObject("seta_traseira", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
