using System.Windows;
using LeakBuster.Common.Wpf.Interactivity;
using Microsoft.Practices.ServiceLocation;
using Prism.Interactivity.InteractionRequest;

namespace LeakBuster.Common.Wpf.Actions
{
    /// <summary>
    /// Placed in a window's markup, bound to a view model's InteractionRequest: each time the
    /// request is raised it opens the IViewModelContainer view registered under ViewName in a
    /// dialog (through the IWindowController), then runs the request's callback.
    /// </summary>
    public class ShowViewModelAction : FrameworkElement
    {
        public static readonly DependencyProperty RequestProperty = DependencyProperty.Register(
            "Request", typeof(IInteractionRequest), typeof(ShowViewModelAction), new PropertyMetadata(null, OnRequestChanged));

        public static readonly DependencyProperty ViewNameProperty = DependencyProperty.Register(
            "ViewName", typeof(string), typeof(ShowViewModelAction), new PropertyMetadata(null));

        public ShowViewModelAction()
        {
            Visibility = Visibility.Collapsed;
        }

        public IInteractionRequest Request
        {
            get { return (IInteractionRequest)GetValue(RequestProperty); }
            set { SetValue(RequestProperty, value); }
        }

        public string ViewName
        {
            get { return (string)GetValue(ViewNameProperty); }
            set { SetValue(ViewNameProperty, value); }
        }

        private static void OnRequestChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var action = (ShowViewModelAction)d;
            var oldRequest = e.OldValue as IInteractionRequest;
            if (oldRequest != null)
            {
                oldRequest.Raised -= action.OnRaised;
            }

            var newRequest = e.NewValue as IInteractionRequest;
            if (newRequest != null)
            {
                newRequest.Raised += action.OnRaised;
            }
        }

        private void OnRaised(object sender, InteractionRequestedEventArgs e)
        {
            var controller = ServiceLocator.Current.GetInstance<IWindowController>();
            controller.ShowDialog(ViewName, e.Context, Window.GetWindow(this));
            if (e.Callback != null)
            {
                e.Callback();
            }
        }
    }
}
