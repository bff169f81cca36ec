using System;

namespace LeakBuster.Common.Wpf.Mvvm
{
    /// <summary>
    /// A view model that closes its window: Closed asks the window to close, OnClosing tells
    /// whether the window may close.
    /// </summary>
    public interface ICloseableViewModel
    {
        event EventHandler Closed;

        bool OnClosing();
    }
}
