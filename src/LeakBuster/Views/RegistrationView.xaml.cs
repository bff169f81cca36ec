/*
 * Code-behind for a registration user control that waits to set its data context until the view
 * model raises Initialized. The constructor subscribes before loading the XAML. OnInitialized then
 * binds the view model and unsubscribes, so the data context is assigned only once.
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
    /// Interaction logic for RegistrationView.xaml
    /// </summary>
    public partial class RegistrationView : UserControl, IViewModelContainer<IRegistrationViewModel>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RegistrationView(IRegistrationViewModel viewModel)
        {
            ViewModel = viewModel;
            // Until this event fires, DataContext is left unset here, so bindings in the XAML have
            // no view model source.
            ViewModel.Initialized += OnInitialized;
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnInitialized(object sender, EventArgs e)
        {
            DataContext = ViewModel;
            // Unsubscribing also removes the view model's delegate reference back to this view.
            ViewModel.Initialized -= OnInitialized;
        }

        public IRegistrationViewModel ViewModel { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
    }
}
