using System;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.Injetor;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.Veiculo;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;
using Solribex.Framework.Modelos.Infraestrutura.Apresentacao;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Input;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Controladores.Mensagens.Pulverizacao.Trabalho.Status;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.Escopo;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.Operacao;
using Solribex.Maquina.Controladores.Mensagens;
using Solribex.Maquina.Controladores.Apresentacao.Pulverizacao;
using Avalonia.Controls.Primitives;
using Solribex.Apresentacao.Avalonia.Graficos;
using Solribex.Apresentacao.Avalonia.Views.Charts;
using Avalonia.Collections;
using Avalonia.Data;
using Avalonia.Layout;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativos.Sprayer.PonteHVeiculoGuia;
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
