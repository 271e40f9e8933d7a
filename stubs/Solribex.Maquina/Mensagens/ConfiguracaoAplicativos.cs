// Stand-in for the maker's sprayer application configuration identity (ModuloSprayer.ConfiguracaoAplicativos).
using System;

namespace Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloSprayer.ConfiguracaoAplicativos;

public sealed record IdentidadeConfiguracaoAplicativoSprayer(Guid Id);
