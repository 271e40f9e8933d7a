/*
 * Defines the Avalonia view for choosing a GPS configuration, typed over its presentation model, a
 * tuple of application and controller-type identities, and Void; its only behaviour is loading its
 * markup when built.
 */
using Avalonia.Controls;
using System;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.OpcoesInstalacao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.OpcaoInstalacao;

public partial class ApresentacaoTelaSelecaoConfiguracaoGps
    : UserControl<
        ModeloApresentacaoTelaSelecaoConfiguracaoGps,
        Tuple<
            IdentidadeAplicativo,
            IdentidadeTipoControlador
        >,
        Void
    >
{
    public ApresentacaoTelaSelecaoConfiguracaoGps()
    {
        // Loads the paired axaml layout into this control; without this call the view would have
        // no visual content.
        InitializeComponent();
    }
}
