using LeakBuster.Common.Wpf.Mvvm;

namespace LeakBuster.ViewModels
{
    /// <summary>
    /// The window view model a AnalysisFilterView shows.
    /// </summary>
    public interface IAnalysisFilterViewModel : IWindowViewModelBase, IInitializedViewModel, ICloseableViewModel, IConfigurableViewModel
    {
    }
}
