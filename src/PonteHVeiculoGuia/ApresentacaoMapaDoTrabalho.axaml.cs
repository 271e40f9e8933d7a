using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.PonteHVeiculoGuia;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.PonteHVeiculoGuia;


/// <summary>
/// Nome: ApresentacaoMapaDoTrabalho;
/// Interesse: Apresentação do aplicativo - Visualizar o mapa do trabalho;
/// </summary>
public class ApresentacaoMapaDoTrabalho : UserControl<ModeloApresentacaoMapaDoTrabalho, Void, Void>, IDisposable
{
    internal Solribex.Maquina.Cadastro.Mapas.Avalonia.MapaShapeMaquinaUISkia? MapaShapeMaquinaUiComponent;

    public ApresentacaoMapaDoTrabalho() : base()
    {
        this.InitializeComponent();
    }
    public void SetMonitorDispositivos(MonitorDispositivos? monitorDispositivos)
    {
        base.ModeloApresentacao.SetMonitorDispositivos( monitorDispositivos);
    }

    /// <summary>Lets go of the monitor handed over; the map stops following the work when it leaves the window.</summary>
    public void Dispose() => ModeloApresentacao.SetMonitorDispositivos(null);

    public void InitializeComponent(bool loadXaml=true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }

        MapaShapeMaquinaUiComponent = this.FindNameScope()?.Find<Solribex.Maquina.Cadastro.Mapas.Avalonia.MapaShapeMaquinaUISkia>("MapaShapeMaquinaUiComponent");
    }
}
