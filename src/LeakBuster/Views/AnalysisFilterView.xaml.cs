/*
 * User control for the analysis filter, bound to the view model it is given.
 */
namespace LeakBuster.Views
{
    using System.Windows.Controls;

    using LeakBuster.Common.Wpf.Actions;
    using LeakBuster.ViewModels;

    public partial class AnalysisFilterView : UserControl, IViewModelContainer<IAnalysisFilterViewModel>
    {
        public AnalysisFilterView(IAnalysisFilterViewModel viewModel)
        {
            ViewModel = viewModel;
            // DataContext is set before InitializeComponent, so XAML bindings resolve against the
            // view model at once.
            DataContext = ViewModel;
            InitializeComponent();

        }

        public IAnalysisFilterViewModel ViewModel { get; private set; }
    }
}
