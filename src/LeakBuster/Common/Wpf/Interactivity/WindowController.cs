using System;
using System.Linq;
using System.Windows;
using LeakBuster.Common.Wpf.Actions;
using LeakBuster.Common.Wpf.Controls;
using LeakBuster.Common.Wpf.Mvvm;
using Microsoft.Practices.ServiceLocation;
using Prism.Interactivity.InteractionRequest;

namespace LeakBuster.Common.Wpf.Interactivity
{
    /// <summary>
    /// Resolves the view registered under a view model's name, hosts it in a modal window titled
    /// by the notification, configures its view model with the notification's content and closes
    /// the window when the view model asks.
    /// </summary>
    public class WindowController : IWindowController
    {
        public void ShowDialog(string viewName, INotification notification, Window owner)
        {
            var view = ServiceLocator.Current.GetInstance<IViewModelContainer>(viewName);
            var viewModel = GetViewModel(view);
            var window = new LBWindow
            {
                Content = view,
                Title = notification != null ? notification.Title : null,
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = owner != null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen
            };
            if (owner != null && owner.IsVisible)
            {
                window.Owner = owner;
            }

            var closeable = viewModel as ICloseableViewModel;
            if (closeable != null)
            {
                closeable.Closed += (s, a) => window.Close();
                window.Closing += (s, a) => a.Cancel = !closeable.OnClosing();
            }

            var configurable = viewModel as IConfigurableViewModel;
            if (configurable != null)
            {
                configurable.Configure(notification != null ? notification.Content : null);
            }

            window.ShowDialog();
            var disposable = viewModel as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private static object GetViewModel(IViewModelContainer view)
        {
            var containerType = view.GetType().GetInterfaces()
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IViewModelContainer<>));
            return containerType == null ? null : containerType.GetProperty("ViewModel").GetValue(view);
        }
    }
}
