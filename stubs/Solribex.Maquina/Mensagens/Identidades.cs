// Stand-in for the maker's machine identities: application, application type and controller type.
namespace Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase.TiposAplicacao
{
    public sealed record IdentidadeTipoAplicacao(string Nome);

    public static class FabricaIdentidadeTipoAplicacao
    {
        public static IdentidadeTipoAplicacao Pulverizacao { get; } = new("Pulverizacao");
    }
}

namespace Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados
{
    using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase.TiposAplicacao;

    /// <summary>A controller type: its application and its driver number (1 Transistor, 2 PonteH).</summary>
    public sealed record IdentidadeTipoControlador(IdentidadeTipoAplicacao TipoAplicacao, int Numero)
    {
        public static IdentidadeTipoControlador Transistor { get; } = new(FabricaIdentidadeTipoAplicacao.Pulverizacao, 1);

        public static IdentidadeTipoControlador PonteH { get; } = new(FabricaIdentidadeTipoAplicacao.Pulverizacao, 2);
    }
}

namespace Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados
{
    /// <summary>An application installed on the terminal.</summary>
    public sealed record IdentidadeAplicativo(System.Guid Id);
}
