using LeakBuster.Common.Wpf.Mvvm;

namespace LeakBuster.ViewModels
{
    /// <summary>
    /// The message dialog's view model (MessageDialogViewModel), shown in ShowMessageView.
    /// </summary>
    public interface IShowMessageViewModel : IWindowViewModelBase, IInitializedViewModel, ICloseableViewModel, IConfigurableViewModel
    {
    }
}
