using System.Threading.Tasks;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Pulverizacao;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Aplicativo.Sprayer;

/// <summary>
/// A selector: opened with a controller session, it connects the session's controller, opens the variant's
/// navigation screen, and when that closes returns to the controller choice. Its commands drive the spraying.
/// </summary>
public abstract class ModeloApresentacaoConfiguracaoPulverizacao : ModeloApresentacaoBase
{
    protected ModeloApresentacaoConfiguracaoPulverizacao()
    {
        ComandoInicializar = new SynchronizedCommand(Inicializar);
        ComandoAlteraStatus = new SynchronizedCommand(() => ModeloAplicacaoControladorPulv.AlterarStatus());
        ComandoAlteraStatusSecao = new SynchronizedCommand(secao => { ModeloAplicacaoControladorPulv.AlterarSecao(System.Convert.ToInt32(secao)); return Task.CompletedTask; });
        ComandoAlterarCorteSecao = new SynchronizedCommand(() => ModeloAplicacaoControladorPulv.AlterarCorteSecao());
    }

    public SessaoDoDispositivo Sessao { get; private set; } = null!;

    /// <summary>The session's spraying controller.</summary>
    public ModeloAplicacaoControladorPulverizacao ModeloAplicacaoControladorPulv => Sessao.ControladorPulverizacao;

    /// <summary>Connects the session's controller, then shows the navigation screen.</summary>
    public SynchronizedCommand ComandoInicializar { get; }

    /// <summary>Starts or stops spraying.</summary>
    public SynchronizedCommand ComandoAlteraStatus { get; }

    /// <summary>Opens or shuts the section whose index is the command's parameter.</summary>
    public SynchronizedCommand ComandoAlteraStatusSecao { get; }

    /// <summary>Cuts or restores all sections.</summary>
    public SynchronizedCommand ComandoAlterarCorteSecao { get; }

    public override void Abrir(object? parametro) => Sessao = (SessaoDoDispositivo)parametro!;

    /// <summary>Connects the controller and shows the navigation screen; when that closes, disconnects and returns to the controller choice.</summary>
    protected virtual async Task Inicializar()
    {
        ModeloAplicacaoControladorPulv.Conectar();
        await AbrirNavegacao();
        ModeloAplicacaoControladorPulv.Desconectar();
        await FuncaoVoltar();
    }

    protected abstract Task AbrirNavegacao();
}

/// <summary>The PonteH guidance selector hosts its screens itself: it connects the controller when it opens.</summary>
public class ModeloApresentacaoConfiguracaoPulverizacaoPonteHVeiculoGuia : ModeloApresentacaoConfiguracaoPulverizacao
{
    public override void Abrir(object? parametro)
    {
        base.Abrir(parametro);
        ComandoInicializar.Execute(null);
    }

    protected override Task Inicializar()
    {
        if (ModeloAplicacaoControladorPulv.Controlador is null) ModeloAplicacaoControladorPulv.Conectar();
        return Task.CompletedTask;
    }

    /// <summary>Leaving the module for the controller choice disconnects the session's controller.</summary>
    public override Task FuncaoVoltar()
    {
        ModeloAplicacaoControladorPulv.Desconectar();
        return base.FuncaoVoltar();
    }

    protected override Task AbrirNavegacao() => Task.CompletedTask;
}

public class ModeloApresentacaoConfiguracaoPulverizacaoPonteHVeiculoGuia3D : ModeloApresentacaoConfiguracaoPulverizacao
{
    protected override Task AbrirNavegacao() => Abrir<ModeloApresentacaoNavegacaoSprayer3DPonteHVeiculoGuia>(this);
}

public class ModeloApresentacaoConfiguracaoPulverizacaoTransistorVeiculoGuia : ModeloApresentacaoConfiguracaoPulverizacao
{
    protected override Task AbrirNavegacao() => Abrir<ModeloApresentacaoNavegacaoSprayer2DTransistorVeiculoGuia>(this);
}

public class ModeloApresentacaoConfiguracaoPulverizacaoTransistorVeiculoGuia3D : ModeloApresentacaoConfiguracaoPulverizacao
{
    protected override Task AbrirNavegacao() => Abrir<ModeloApresentacaoNavegacaoSprayer3DTransistorVeiculoGuia>(this);
}
