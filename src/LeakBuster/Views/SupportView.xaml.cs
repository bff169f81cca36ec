using System.Windows.Controls;
using LeakBuster.ViewModels;
using LeakBuster.Common.Wpf.Actions;

namespace LeakBuster.Views
{
    /// <summary>
    /// Interaction logic for SupportView.xaml
    /// </summary>
    public partial class SupportView : UserControl, IViewModelContainer<ISupportViewModel>
    {
        public SupportView(ISupportViewModel viewModel)
        {
            ViewModel = viewModel;
            DataContext = ViewModel;
            InitializeComponent();
        }

        public ISupportViewModel ViewModel { get; private set; }
    }
}
