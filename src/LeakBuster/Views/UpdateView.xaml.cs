using System.Windows.Controls;
using LeakBuster.ViewModels;
using LeakBuster.Common.Wpf.Actions;

namespace LeakBuster.Views
{
    /// <summary>
    /// Interaction logic for UpdateView.xaml
    /// </summary>
    public partial class UpdateView : UserControl, IViewModelContainer<IUpdateViewModel>
    {
        public UpdateView(IUpdateViewModel viewModel)
        {
            ViewModel = viewModel;
            DataContext = ViewModel;
            InitializeComponent();
        }

        public IUpdateViewModel ViewModel { get; private set; }
    }
}
