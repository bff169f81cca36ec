using System.ComponentModel;

namespace LeakBuster.Common.Wpf.Mvvm
{
    /// <summary>
    /// The view model of a dialog window.
    /// </summary>
    public interface IWindowViewModelBase : INotifyPropertyChanged, IInitializedViewModel, ICloseableViewModel, IConfigurableViewModel
    {
    }
}
