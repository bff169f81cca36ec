/*
 * Code-behind for an error window derived from LBWindow. The constructor stores the given error
 * view model and makes it the data context before InitializeComponent runs, so bindings in the
 * XAML resolve against it as soon as they load.
 */
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using LeakBuster.ViewModels;
using LeakBuster.Common.Wpf.Controls;

namespace LeakBuster.Views
{
    /// <summary>
    /// Interaction logic for ErrorWindow.xaml
    /// </summary>
    public partial class ErrorWindow : LBWindow
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorWindow(IErrorViewModel errorViewModel)
        {
            ViewModel = errorViewModel;
            DataContext = errorViewModel;
            InitializeComponent();
        }

        /// <summary>
        /// Set only in the constructor, because the setter is private.
        /// </summary>
        public IErrorViewModel ViewModel { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
    }
}
