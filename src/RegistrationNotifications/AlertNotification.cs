/*
 * An alert notification whose title comes from the "ShowDialogNotification.Advice" resource
 * string.
 */
using Prism.Interactivity.InteractionRequest;
using System.Windows;
using LeakBuster.Common.Resources;

namespace RegistrationNotifications
{
    class AlertNotification : INotification
    {
        /// <summary>
        /// The bool argument is kept as an object in Content.
        /// </summary>
        public AlertNotification(bool content)
        {
            Title = CommonResourceManager.Instance.GetResourceString("ShowDialogNotification.Advice");
            Content = content;
        }
        public object Content { get; set; }
        public string Title { get; set; }
    }
}
