/*
 * Code-behind for a user control typed to ModeloApresentacaoConfiguracaoInformacaoSistema. Its
 * constructor loads the markup through InitializeComponent, and ShowTelaConfiguracaoAction holds a
 * callback, assigned from outside, that receives an OpcoesMenuTelas value.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using System;
using Solribex.Apresentacao.Avalonia.Cards;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.Util;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Configuracao.MeuAplicativo;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia
{
    public partial class ApresentacaoSistemaInformacao : UserControl<ModeloApresentacaoConfiguracaoInformacaoSistema>
    {
        public ApresentacaoSistemaInformacao()
        {
            InitializeComponent();
        }

        public Action<OpcoesMenuTelas> ShowTelaConfiguracaoAction { get; set; }
    }
}
