/*
 * Holds the title and content of a Prism interaction notification. The title starts as a localized
 * resource string, looked up by numeric key.
 */
using Prism.Interactivity.InteractionRequest;
using LeakBuster.Common.Resources;
using StringLookup;

namespace InformationNotifications
{
    class InformationNotification : INotification
    {
        public InformationNotification()
        {
            Title = CommonResourceManager.Instance.GetResourceString(StringTable.Lookup(11288));
        }

        public string Title { get; set; }
        public object Content { get; set; }
    }
}
