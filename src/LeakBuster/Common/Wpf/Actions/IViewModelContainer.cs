namespace LeakBuster.Common.Wpf.Actions
{
    /// <summary>
    /// A view that is registered by its view model's name and opened in a dialog window.
    /// </summary>
    public interface IViewModelContainer
    {
    }

    /// <summary>
    /// A view holding its view model.
    /// </summary>
    public interface IViewModelContainer<out T> : IViewModelContainer
    {
        T ViewModel { get; }
    }
}
