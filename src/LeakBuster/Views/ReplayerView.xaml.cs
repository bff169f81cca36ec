/*
 * Code-behind for a replayer user control that waits for its view model's Initialized event before
 * binding it. The constructor subscribes and loads the XAML. OnInitialized then sets the data
 * context and removes itself, so later raises of the event do not rebind.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using LeakBuster.ViewModels;
using LeakBuster.Common.Wpf.Actions;
using LeakBuster.Common.Wpf.Mvvm;

namespace LeakBuster.Views
{
    /// <summary>
    /// Interaction logic for ReplayerView.xaml
    /// </summary>
    public partial class ReplayerView : UserControl, IViewModelContainer<IReplayerViewModel>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReplayerView(IReplayerViewModel viewModel)
        {
            ViewModel = viewModel;
            // Subscribed before InitializeComponent, so the handler is in place before the XAML is
            // loaded.
            ViewModel.Initialized += OnInitialized;
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnInitialized(object sender, EventArgs e)
        {
            DataContext = ViewModel;
            // Removing the handler drops the view model's delegate reference to this view.
            ViewModel.Initialized -= OnInitialized;
        }

        public IReplayerViewModel ViewModel { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
    }
}
