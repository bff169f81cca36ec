/*
 * Carries update information into a Prism interaction request: the supplied ApplicationInfo
 * becomes the notification content, and the title is read from the shared resource manager at
 * construction.
 */
using LeakBuster.Updater.Core;
using Prism.Interactivity.InteractionRequest;

namespace UpdateNotifications
{
    internal class UpdateNotification : INotification
    {
        public UpdateNotification(ApplicationInfo Notication)
        {
            Title = LeakBuster.Common.Resources.CommonResourceManager.Instance.GetResourceString("msg_copyrightNoticeTitle");
            Content = Notication;
        }

        /// <summary>
        /// Notification content.
        /// </summary>
        public object Content { get; set; }

        /// <summary>
        /// Notification title.
        /// </summary>
        public string Title { get; set; }
    }
}
