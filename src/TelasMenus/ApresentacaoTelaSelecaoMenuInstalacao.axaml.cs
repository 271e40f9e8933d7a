using Avalonia.Controls;
using System;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasMenus
{
    using ModeloApresentacao.Aplicativo.Sprayer.TelasMenus;
    using Solribex.Apresentacao.Avalonia.Preview;
    using Solribex.Apresentacao.Avalonia.Headers;
    using Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
    using Avalonia.Markup.Xaml;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Classe de apresentação da
    /// <para>CB04-30_TELA - TELA de Seleção do Menu de Instalação</para>
    /// </summary>
    public class ApresentacaoTelaSelecaoMenuInstalacao : UserControl<ModeloApresentacaoTelaSelecaoMenuInstalacao, IdentidadeTipoControlador[], Void>
    {
        /// <summary>
        /// Barra de status da tela
        /// </summary>
        internal VHeader BarraStatus;

        /// <summary>
        /// Inicializa uma nova instância da 
        /// <see cref="ApresentacaoTelaSelecaoMenuInstalacao"/>
        /// </summary>
        public ApresentacaoTelaSelecaoMenuInstalacao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Inicializa os componentes da tela
        /// </summary>
        [ExcludeFromCodeCoverage]
        public void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml) AvaloniaXamlLoader.Load(this);
            var escopoNomes = this.FindNameScope();
            BarraStatus = escopoNomes != null ? escopoNomes.Find<VHeader>("BarraStatus") : null;
        }
    }
}
