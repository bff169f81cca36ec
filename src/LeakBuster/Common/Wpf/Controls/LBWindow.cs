using System.Windows;

namespace LeakBuster.Common.Wpf.Controls
{
    /// <summary>
    /// The window class of the program's windows and dialogs.
    /// </summary>
    public class LBWindow : Window
    {
    }
}
