namespace LeakBuster.Common.Wpf.Mvvm
{
    /// <summary>
    /// A view model that takes the content of the request that opened it.
    /// </summary>
    public interface IConfigurableViewModel
    {
        void Configure(object parameter);
    }
}
