/*
 * Code-behind for the main window, derived from LBWindow. The constructor only loads the XAML and
 * sets no data context, so any view model must come from the XAML or from a caller.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Interop;
using Microsoft.Win32;
using LeakBuster.Common.Wpf.Controls;

namespace LeakBuster.Views
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : LBWindow
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
