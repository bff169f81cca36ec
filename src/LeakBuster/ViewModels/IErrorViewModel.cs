using LeakBuster.Common.Wpf.Mvvm;

namespace LeakBuster.ViewModels
{
    /// <summary>
    /// The error dialog's view model (ErrorViewModel), shown in ErrorWindow.
    /// </summary>
    public interface IErrorViewModel : IWindowViewModelBase, IInitializedViewModel, ICloseableViewModel, IConfigurableViewModel
    {
    }
}
