using LeakBuster.Common.Wpf.Mvvm;

namespace LeakBuster.ViewModels
{
    /// <summary>
    /// The library of training links (LibraryViewModel), shown in LibraryView.
    /// </summary>
    public interface ILibraryViewModel : IWindowViewModelBase, IInitializedViewModel, ICloseableViewModel, IConfigurableViewModel
    {
    }
}
