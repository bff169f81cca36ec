/*
 * Declares a Prism pub-sub event whose args carry no data, so publishing it only signals that
 * something happened.
 */
using LeakBuster.Common.Resources;
using Prism.Events;
using SignalArgs;

namespace SignalEvents
{
    internal class SignalEvent : PubSubEvent<SignalEventArgs>
    {
        public SignalEvent()
        {
        }

    }
}

namespace SignalArgs
{
    internal class SignalEventArgs : System.EventArgs
    {
        public SignalEventArgs()
        {
        }
    }
}
