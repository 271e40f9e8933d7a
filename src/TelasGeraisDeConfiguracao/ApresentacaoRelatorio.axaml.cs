/*
 * Code-behind for a view control whose constructor loads its markup and then gives the back button
 * the same icon geometry for its normal and pressed states.
 */
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia.Headers;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasGeraisDeConfiguracao
{
    public partial class ApresentacaoRelatorio : UserControl<ModeloApresentacaoRelatorio, IdentidadeTrabalho, Void>
    {
        public ApresentacaoRelatorio()
        {
            // This must run first: BotaoVoltar comes from the loaded markup and is not set before
            // this call.
            InitializeComponent(true);
            BotaoVoltar.VNormalIconOne = IconeVoltar;
            // Both states use the same geometry, so the icon does not change when the button is
            // pressed.
            BotaoVoltar.VPressedIconOne = IconeVoltar;
        }

        private static Geometry IconeVoltar
        {
            get
            {
                // Each get parses the path data again, so each assignment above receives its own
                // new geometry object.
                return StreamGeometry.Parse("M9.70711 1.29289C10.0976 1.68342 10.0976 2.31658 9.70711 2.70711L4.41421 8H16C16.5523 8 17 8.44772 17 9C17 9.55228 16.5523 10 16 10H4.41421L9.70711 15.2929C10.0976 15.6834 10.0976 16.3166 9.70711 16.7071C9.31658 17.0976 8.68342 17.0976 8.29289 16.7071L1.29289 9.70711C0.902369 9.31658 0.902369 8.68342 1.29289 8.29289L8.29289 1.29289C8.68342 0.902369 9.31658 0.902369 9.70711 1.29289Z");
            }
        }
    }
}
