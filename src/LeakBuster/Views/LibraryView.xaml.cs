/*
 * Code-behind for a library user control. The constructor stores the injected view model in the
 * ViewModel property, which IViewModelContainer<ILibraryViewModel> requires, and binds it as the
 * data context.
 */
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using LeakBuster.ViewModels;
using LeakBuster.Common.Wpf.Actions;

namespace LeakBuster.Views
{
    /// <summary>
    /// Interaction logic for LibraryView.xaml
    /// </summary>
    public partial class LibraryView : UserControl, IViewModelContainer<ILibraryViewModel>
    { 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LibraryView(ILibraryViewModel viewModel)
        {
            ViewModel = viewModel;
            // Assigned before InitializeComponent, so bindings created from the XAML find the view
            // model as their source right away.
            DataContext = ViewModel;
            InitializeComponent();
        }

        public ILibraryViewModel ViewModel { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
    }
}
