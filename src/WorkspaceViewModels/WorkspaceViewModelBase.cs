/*
 * Abstract base for workspace view models; each subclass reports its WorkspaceType and implements
 * Refresh.
 */
using LeakBuster.Common.Wpf.Mvvm;
using LeakBuster.ViewModels;

namespace WorkspaceViewModels
{
    internal abstract class WorkspaceViewModelBase : WpfViewModel<WorkspaceViewModelBase>
    {
        #region Properties
        public abstract WorkspaceType WorkspaceType { get; }
        #endregion

        #region Methods
        public abstract void Refresh();
        #endregion
    }
}
