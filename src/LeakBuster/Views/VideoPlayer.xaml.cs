using System.Windows.Controls;
using LeakBuster.ViewModels;
using LeakBuster.Common.Wpf.Actions;

namespace LeakBuster.Views
{
    /// <summary>
    /// Interaction logic for VideoPlayer.xaml. The FFME element of the markup is handed to the view
    /// model before it is configured, since the view model drives it.
    /// </summary>
    public partial class VideoPlayer : UserControl, IViewModelContainer<IVideoPlayerViewModel>
    {
        public VideoPlayer(IVideoPlayerViewModel viewModel)
        {
            ViewModel = viewModel;
            InitializeComponent();
            ViewModel.MediaElement = Media;
            DataContext = ViewModel;
        }

        public IVideoPlayerViewModel ViewModel { get; private set; }
    }
}
