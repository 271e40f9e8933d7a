// Stand-in for the maker's registry (daily task): current work, operator, vehicle and the terminal's serial number, seeded from maquina.json.
using System;
using System.IO;
using System.Text.Json;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

namespace Solribex.Maquina.Controladores.Mensagens.Controlador.TarefaDiaria;

public class TarefaDiaria
{
    public TarefaDiaria(string arquivo)
    {
        var raiz = JsonDocument.Parse(File.ReadAllText(arquivo)).RootElement;
        NumeroDeSerie = raiz.GetProperty("numeroDeSerie").GetString()!;
        Operador = raiz.GetProperty("operador").GetString()!;
        Veiculo = raiz.GetProperty("veiculo").GetString()!;
        TrabalhoAtual = new Trabalho(raiz.GetProperty("trabalho").GetString()!);
    }

    public static string ArquivoPadrao => Path.Combine(AppContext.BaseDirectory, "maquina.json");

    public string NumeroDeSerie { get; }

    public string Operador { get; }

    public string Veiculo { get; }

    public Trabalho TrabalhoAtual { get; }

    public Trabalho? Buscar(IdentidadeTrabalho identidade) => TrabalhoAtual.Identidade == identidade ? TrabalhoAtual : null;
}
