/*
 * Code-behind for a message user control. The constructor stores the injected view model in the
 * ViewModel property that IViewModelContainer<IShowMessageViewModel> requires, and makes it the
 * data context.
 */
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using LeakBuster.ViewModels;
using LeakBuster.Common.Wpf.Actions;

namespace LeakBuster.Views
{
    /// <summary>
    /// Interaction logic for ShowMessageView.xaml
    /// </summary>
    public partial class ShowMessageView : UserControl, IViewModelContainer<IShowMessageViewModel>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShowMessageView(IShowMessageViewModel viewModel)
        {
            ViewModel = viewModel;
            // Set before InitializeComponent, so bindings created from the XAML resolve against
            // this view model as soon as they load.
            this.DataContext = ViewModel;
            InitializeComponent();
        }

        public IShowMessageViewModel ViewModel { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
    }
}
