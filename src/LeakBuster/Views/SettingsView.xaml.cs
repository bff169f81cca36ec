/*
 * Code-behind for a settings user control. The constructor stores the injected view model in the
 * ViewModel property that IViewModelContainer<ISettingsViewModel> requires, and makes it the data
 * context.
 */
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using LeakBuster.ViewModels;
using LeakBuster.Common.Wpf.Actions;

namespace LeakBuster.Views
{
    /// <summary>
    /// Interaction logic for SettingsView.xaml
    /// </summary>
    public partial class SettingsView : UserControl, IViewModelContainer<ISettingsViewModel>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SettingsView(ISettingsViewModel viewModel)
        {
            ViewModel = viewModel;
            // Set before InitializeComponent, so bindings created while the XAML loads already see
            // the view model.
            this.DataContext = ViewModel;
            InitializeComponent();
        }

        public ISettingsViewModel ViewModel { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
    }
}
