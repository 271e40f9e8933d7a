namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.Enums;

/// <summary>An alarm's priority; its name is the key a PrioridadeTemplateSelector picks a template by.</summary>
public enum PrioridadeState
{
    Baixa,
    Media,
    Alta
}
