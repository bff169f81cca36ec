/*
 * Declares a Prism pub-sub event whose args wrap one MessageNotification, set at construction and
 * handed back unchanged by GetPayload; the field is readonly, so it never changes.
 */
using PayloadArgs;
using Prism.Events;

namespace PayloadEvents
{
    internal class PayloadEvent : PubSubEvent<PayloadEventArgs>
    {
        public PayloadEvent()
        {
        }

    }
}

namespace PayloadArgs
{
    internal class PayloadEventArgs : System.EventArgs
    {
        private readonly MessageNotification _notification;

        public PayloadEventArgs(MessageNotification notification)
        {
            this._notification = notification;
        }

        public MessageNotification GetPayload()
        {
            return _notification;
        }
    }
}
