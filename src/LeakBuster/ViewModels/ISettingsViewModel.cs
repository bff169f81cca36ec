using LeakBuster.Common.Wpf.Mvvm;

namespace LeakBuster.ViewModels
{
    /// <summary>
    /// The window view model a SettingsView shows.
    /// </summary>
    public interface ISettingsViewModel : IWindowViewModelBase, IInitializedViewModel, ICloseableViewModel, IConfigurableViewModel
    {
    }
}
