using System.Windows;
using Prism.Interactivity.InteractionRequest;

namespace LeakBuster.Common.Wpf.Interactivity
{
    /// <summary>
    /// Opens the dialog windows of the program.
    /// </summary>
    public interface IWindowController
    {
        void ShowDialog(string viewName, INotification notification, Window owner);
    }
}
