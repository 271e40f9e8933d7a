/*
 * Shows one recorded work's indicators: Abrir looks up the work by the identity it is opened with
 * and wraps it for the screen. TrabalhoAtual reads the registry's current work identity again on
 * each get.
 */
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.MensagensCapacidade.TrabalhoCapacidade;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer.TelasGeraisDeConfiguracao;

/// <summary>A work's indicators: area, distance, time worked, average speed and product used.</summary>
public class ModeloApresentacaoRelatorio : ModeloApresentacaoBase
{
    private readonly TarefaDiaria tarefaDiaria;

    public ModeloApresentacaoRelatorio(TarefaDiaria tarefaDiaria)
    {
        this.tarefaDiaria = tarefaDiaria;
    }

    public TrabalhoCapacidade? Trabalho { get; private set; }

    /// <summary>The registry's current work, which the PonteH module's report shows.</summary>
    public IdentidadeTrabalho TrabalhoAtual => tarefaDiaria.TrabalhoAtual.Identidade;

    public override void Abrir(object? parametro)
    {
        var trabalho = tarefaDiaria.Buscar((IdentidadeTrabalho)parametro!);
        // If the work is not found, Trabalho becomes null, and the screen gets null rather than
        // the previous work.
        Trabalho = trabalho is null ? null : new TrabalhoCapacidade(trabalho);
        // Trabalho's private setter raises no change notice, so this explicit notice is what makes
        // the screen rebind.
        OnPropertyChanged(nameof(Trabalho));
    }
}
