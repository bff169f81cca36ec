/*
 * Code-behind for a run-analysis user control that binds its view model only after the view model
 * raises Initialized. The constructor stores the view model, subscribes, and loads the XAML. The
 * one-shot handler then sets the data context and unsubscribes.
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
    /// Interaction logic for RunAnalysisView.xaml
    /// </summary>
    public partial class RunAnalysisView : UserControl, IViewModelContainer<IRunAnalysisViewModel>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RunAnalysisView(IRunAnalysisViewModel viewModel)
        {
            ViewModel = viewModel;
            // Until this fires, DataContext is left unset here, so bindings in the XAML stay
            // without this view model as their source.
            ViewModel.Initialized += OnInitialized;
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnInitialized(object sender, EventArgs e)
        {

            DataContext = ViewModel;
            // Unsubscribing makes the binding happen once and releases the view model's delegate
            // reference to this view.
            ViewModel.Initialized -= OnInitialized;
        }

        public IRunAnalysisViewModel ViewModel { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
    }
}
