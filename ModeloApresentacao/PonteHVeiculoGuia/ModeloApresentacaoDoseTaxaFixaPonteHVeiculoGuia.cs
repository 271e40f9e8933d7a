using Solribex.Apresentacao.Avalonia.Preview;
using System.Globalization;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;

/// <summary>The three doses (L/ha) of the PonteH controller, stored by Salvar.</summary>
public class ModeloApresentacaoDoseTaxaFixaPonteHVeiculoGuia : ModeloApresentacaoBase
{
    public ModeloApresentacaoDoseTaxaFixaPonteHVeiculoGuia(ModeloAplicacaoControladorPulverizacaoPonteH pulverizacao)
    {
        ModeloAplicacaoControladorPulverizacaoPonteH = pulverizacao;
    }

    public ModeloAplicacaoControladorPulverizacaoPonteH ModeloAplicacaoControladorPulverizacaoPonteH { get; }

    /// <summary>Stores the doses typed ('.' or ',' as decimal separator); a text that is no number leaves its dose as it was.</summary>
    public void Salvar(string dose1, string dose2, string dose3)
    {
        var parametros = ModeloAplicacaoControladorPulverizacaoPonteH.Parametros;
        parametros.Dose1 = Ler(dose1) ?? parametros.Dose1;
        parametros.Dose2 = Ler(dose2) ?? parametros.Dose2;
        parametros.Dose3 = Ler(dose3) ?? parametros.Dose3;
    }

    private static float? Ler(string texto)
        => float.TryParse(texto?.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var valor) ? valor : null;
}
