using System;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Input;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens;
using Solribex.Maquina.Controladores.Mensagens;
using Avalonia.Controls.Primitives;
using Avalonia.Collections;
using Avalonia.Data;
using Avalonia.Layout;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia
{
    public class ApresentacaoMapaDoTrabalhoPonteHVeiculoGuia : UserControl<ModeloApresentacaoMapaDoTrabalhoPonteHVeiculoGuia, Void, Void>, IDisposable
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.2.7.0")]
        internal global::Solribex.Apresentacao.Avalonia.Buttons.VButton VoltarButton;

        public ApresentacaoMapaDoTrabalhoPonteHVeiculoGuia()
        {
            InitializeComponent();
            ModeloApresentacao.VoltarAoMenu = () => { ShowTelaConfiguracaoAction?.Invoke(Util.OpcoesMenuTelas.Nenhum); return ShowTelaConfiguracaoAction != null; };
        }

        public Action<Util.OpcoesMenuTelas>? ShowTelaConfiguracaoAction { get; set; }

        public void Dispose()
        {
            ModeloApresentacao.Dispose();
        }

        protected override void OnAttachedToVisualTree(Avalonia.VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);
            ModeloApresentacao.Iniciar();
        }

        protected override void OnDetachedFromVisualTree(Avalonia.VisualTreeAttachmentEventArgs e)
        {
            base.OnDetachedFromVisualTree(e);
            ModeloApresentacao.Dispose();
        }



        public void SetMonitorDispositivos(MonitorDispositivos monitorDispositivos) 
        {
            ModeloApresentacao.SetMonitorDispositivos(monitorDispositivos);
        }


        #region InitializeComponent
        /// <summary>
        /// Initializes the component.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.2.7.0")]
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml)
            {
                global::Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
            }
            
            
            var NameScope = global::Avalonia.Controls.NameScopeExtensions.FindNameScope(this);
            VoltarButton = NameScope?.Find<global::Solribex.Apresentacao.Avalonia.Buttons.VButton>("VoltarButton");
        }
        #endregion
    }
}
