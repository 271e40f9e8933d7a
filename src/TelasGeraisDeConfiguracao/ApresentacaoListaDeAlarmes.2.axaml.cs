using System;
using System.Text.Json;
using Avalonia.Animation;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Threading;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Extensions.Controls.Avalonia;
using Solribex.Extensions.Controls.Avalonia.Aplicativo;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Cadastro.DominioComunicacao.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Mensagens;
using Solribex.Maquina.Embarcado.Componentes.ModeloAplicacao.Mensagens.SaidasDeVeiculo;
using Solribex.Maquina.Mensagens.ModuloCadastro.Configuracao;
using Solribex.Maquina.Mensagens.ModuloCadastro.Posicao;
using Solribex.Maquina.Mensagens.ModuloCadastro.Produto;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Mensagens;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
using Solribex.Maquina.Mensagens.ModuloControle;
using Solribex.Maquina.Mensagens.ModuloControle.Indicadores;
using Solribex.Maquina.Mensagens.ModuloControle.Indicadores.Dados;
using Solribex.Maquina.Mensagens.ModuloControle.Manual;
using Solribex.Mapa.Mensagens.Dependencias.Dependency;
using Solribex.Mathematics.Model.Geometry.Types;
using static Solribex.Apresentacao.Avalonia.Helpers.ConversorParaAvaloniaEmNuGet;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.ModeloApresentacao;
using Solribex.Maquina.Veiculo.ModeloAplicacao.Mensagens;
using Solribex.Maquina.Apresentacao.ModeloApresentacao.Mensagens.Aplicativo;
using Solribex.Maquina.Apresentacao.ModeloApresentacao.Mensagens.Aplicativo.Configuracao;
using Solribex.Maquina.Controladores.ModeloAplicacao.DetalhesDeTrabalho;
using Solribex.Maquina.Controladores.ModeloAplicacao.DetalhesDeTrabalho.Mensagens;
using Solribex.Maquina.Veiculo.ModeloApresentacao.Aplicacao.Aplicativo;
using Solribex.Maquina.Veiculo.Pulverizacao.ModeloAplicacao.Mensagens.Configuracao;
using Solribex.Maquina.Veiculo.Pulverizacao.ModeloAplicacao.Mensagens.Configuracao.AutomacaoDePontas;
using Solribex.Veiculo.ModeloAplicacao.Mensagens.Starfire;
using Solribex.Apresentacao.Mapas3DLight.Avalonia;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Maquina.Cadastro.DominioDePosicionamento.Mensagens;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasGeraisDeConfiguracao.ListaDeCoodernadas.Modelos;
using Solribex.Mapa.Mensagens.Dependencias.DadosDependencias.Referencia;
using Solribex.Mapa.Mensagens.Dependencias.Dependency.Helpers;
using Solribex.Engine.Library.ExtensionMethods;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.FluxosDeEntrada;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao.ManutencaoNaOperacao.Mensagens;
using Solribex.Maquina.Veiculo.Pulverizacao.ModeloAplicacao.Mensagens.Controle.Seccoes;
using Solribex.Maquina.Veiculo.Pulverizacao.ModeloAplicacao.Mensagens.Controle.AcaoEmergencial;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer;
using PedidoMensagem = Solribex.Infraestrutura.PubSub.Messages.PedidoMensagem;
using Solribex.Apresentacao.Avalonia.Aplicativo.ModeloApresentacao;
using ResultadoMensagem = Solribex.Infraestrutura.PubSub.Messages.ResultadoMensagem;
using Solribex.Infraestrutura.DependenceMensagens;
using Solribex.Maquina.Cadastro.DominioDePosicionamento.Mensagens.Preview;
using Solribex.Framework.Type;
using Solribex.Mapa.Mensagens.Dependencias.Dependency.Data;
using Solribex.Maquina.Cadastro.DominioCapacidade.Parametros.Conversao;
using Solribex.Maquina.Mensagens.ModuloCadastro.ConversoesUnidadesMedida;
using Solribex.Maquina.Controladores.ModeloAplicacao.MenuDetalhesPulverizacao.Alarmes;
using Solribex.Maquina.Veiculo.ModeloAplicacao.Alarmes;
using Solribex.Maquina.Veiculo.ModeloAplicacao.Alarmes.Mensagens;
using Void = Solribex.Framework.Type.Void;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasGeraisDeConfiguracao;

public partial class ApresentacaoListaDeAlarmes: Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoListaDeAlarmes, IdentidadeTrabalho, Void>
{
    public override void InitializeComponent(bool loadXaml = true)
    {
#pragma warning disable ET0030
        AvaloniaXamlLoader.Load(this);
#pragma warning restore ET0030
      
    }

    private static Control CriarCabecalhoDeColuna(DataGridColumnHeader cabecalho, INameScope escopo)
    {
        var borda = new Border();
        borda.Bind(Layoutable.HeightProperty, new TemplateBinding(Layoutable.HeightProperty));
        borda.Bind(Border.BackgroundProperty, new TemplateBinding(TemplatedControl.BackgroundProperty));
        borda.Bind(Border.BorderBrushProperty, new TemplateBinding(TemplatedControl.BorderBrushProperty));
        borda.Bind(Border.BorderThicknessProperty, new TemplateBinding(TemplatedControl.BorderThicknessProperty));

        var grade = new Grid
        {
            Name = "PART_ColumnHeaderRoot",
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(0.85, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.15, GridUnitType.Star))
            }
        };
        escopo.Register("PART_ColumnHeaderRoot", grade);
        borda.Child = grade;

        var apresentador = new ContentPresenter { Name = "PART_ContentPresenter" };
        grade.Children.Add(apresentador);
        escopo.Register("PART_ContentPresenter", apresentador);
        apresentador.SetValue(Grid.ColumnProperty, 0, BindingPriority.Template);
        apresentador.SetValue(Grid.ColumnSpanProperty, 2, BindingPriority.Template);
        apresentador.Bind(Layoutable.HorizontalAlignmentProperty, new TemplateBinding(ContentControl.HorizontalContentAlignmentProperty));
        apresentador.Bind(Layoutable.VerticalAlignmentProperty, new TemplateBinding(ContentControl.VerticalContentAlignmentProperty));
        apresentador.Bind(ContentPresenter.ContentProperty, new TemplateBinding(ContentControl.ContentProperty));
        apresentador.Bind(ContentPresenter.FontSizeProperty, new TemplateBinding(TemplatedControl.FontSizeProperty));
        apresentador.Bind(ContentPresenter.ForegroundProperty, new TemplateBinding(TemplatedControl.ForegroundProperty));

        var iconeDeOrdenacao = new global::Avalonia.Controls.Shapes.Path { Name = "PART_SortIcon" };
        grade.Children.Add(iconeDeOrdenacao);
        escopo.Register("PART_SortIcon", iconeDeOrdenacao);
        iconeDeOrdenacao.SetValue(Grid.ColumnProperty, 1, BindingPriority.Template);
        iconeDeOrdenacao.SetValue(Layoutable.WidthProperty, 8d, BindingPriority.Template);
        iconeDeOrdenacao.SetValue(Layoutable.HeightProperty, 10d, BindingPriority.Template);
        iconeDeOrdenacao.SetValue(Layoutable.MarginProperty, new global::Avalonia.Thickness(0, 0, 8, 0), BindingPriority.Template);
        iconeDeOrdenacao.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, BindingPriority.Template);
        iconeDeOrdenacao.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.Template);
        iconeDeOrdenacao.Bind(global::Avalonia.Controls.Shapes.Path.DataProperty, iconeDeOrdenacao.GetResourceObservable("AscendingIcon"), BindingPriority.Template);
        iconeDeOrdenacao.Bind(global::Avalonia.Controls.Shapes.Shape.FillProperty, new TemplateBinding(TemplatedControl.ForegroundProperty));
        iconeDeOrdenacao.SetValue(global::Avalonia.Visual.IsVisibleProperty, false, BindingPriority.Template);
        iconeDeOrdenacao.SetValue(global::Avalonia.Controls.Shapes.Shape.StretchProperty, Stretch.Uniform, BindingPriority.Template);

        return borda;
    }
}
