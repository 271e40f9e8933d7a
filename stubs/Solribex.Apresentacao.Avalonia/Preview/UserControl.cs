// Stand-in for the maker's screen base classes: resolve the model from the container and make it the DataContext.
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Solribex.Apresentacao.Avalonia.Preview;

public class UserControl<TModelo> : UserControl, ITelaComParametro where TModelo : class
{
    public UserControl()
    {
        ModeloApresentacao = Navegador.Atual.Resolver<TModelo>();
        DataContext = ModeloApresentacao;
    }

    public TModelo ModeloApresentacao { get; }

    public virtual void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml) AvaloniaXamlLoader.Load(this);
    }

    /// <summary>Hands the parameter the screen was opened with to its model.</summary>
    public void Abrir(object? parametro) => (ModeloApresentacao as ModeloApresentacaoBase)?.Abrir(parametro);
}

public class UserControl<TModelo, TParametro> : UserControl<TModelo> where TModelo : class
{
}

public class UserControl<TModelo, TParametro, TResultado> : UserControl<TModelo, TParametro> where TModelo : class
{
}
