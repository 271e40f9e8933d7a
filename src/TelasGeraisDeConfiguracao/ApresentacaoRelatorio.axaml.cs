using Solribex.Apresentacao.Avalonia.Headers;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;
using Solribex.Infraestrutura.Frameworks.Telas.Eventos;
using Solribex.Maquina.Embarcado.Componentes.Temporizadores;
using Solribex.Maquina.Embarcado.Componentes.Temporizadores.Contadores;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.TelasGeraisDeConfiguracao
{
    public partial class ApresentacaoRelatorio : UserControl<ModeloApresentacaoRelatorio, IdentidadeTrabalho>
    {
        public ApresentacaoRelatorio()
        {
            InitializeComponent(true);
        }
    }
}
