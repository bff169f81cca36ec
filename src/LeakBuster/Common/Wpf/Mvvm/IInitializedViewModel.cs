using System;

namespace LeakBuster.Common.Wpf.Mvvm
{
    /// <summary>
    /// A view model that tells when it is ready to be bound.
    /// </summary>
    public interface IInitializedViewModel
    {
        event EventHandler Initialized;
    }
}
