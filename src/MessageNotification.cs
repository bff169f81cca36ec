/*
 * Builds a notification whose title inserts the given text into a localized confirmation header
 * and whose content is the given media source.
 */
using App.Media;

using LeakBuster.Common.Resources;

using Prism.Interactivity.InteractionRequest;

internal class MessageNotification : INotification
{
    public MessageNotification(string t, MediaSource d)
    {
        this.Title = string.Format(CommonResourceManager.Instance.GetResourceString("NotificationAreYouSureHeader"), t);
        this.Content = d;
    }

    public string Title { get; set; }

    public object Content { get; set; }
}
