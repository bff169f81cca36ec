using LeakBuster.Common.Wpf.Mvvm;

namespace LeakBuster.ViewModels
{
    /// <summary>
    /// The registration dialog's view model (RegistrationViewModel), shown in RegistrationView.
    /// </summary>
    public interface IRegistrationViewModel : IWindowViewModelBase, IInitializedViewModel, ICloseableViewModel, IConfigurableViewModel
    {
    }
}
