using SelvoLio;

namespace NotificationPayloads
{
    /// <summary>
    /// The hand a notification carries to the replayer.
    /// </summary>
    public class NotificationPayload
    {
        public NotificationPayload(ILeakBusterHand hand)
        {
            Hand = hand;
        }

        public ILeakBusterHand Hand { get; private set; }
    }
}
