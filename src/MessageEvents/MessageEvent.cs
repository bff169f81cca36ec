/*
 * Declares a Prism pub-sub event whose payload holds a title and a message; the args accept plain
 * strings or localizable strings, the latter turned into text once at construction, and both
 * properties are read-only from outside.
 */
using LeakBuster.Common.Resources;
using MessageArgs;
using Prism.Events;

namespace MessageEvents
{
    internal class MessageEvent : PubSubEvent<MessageEventArgs>
    {
        public MessageEvent()
        {
        }

    }
}

namespace MessageArgs
{
    internal class MessageEventArgs : System.EventArgs
    {
        private string _title;
        private string _message;

        public MessageEventArgs(string title, string message)
        {
            this.Title = title;
            this.Message = message;
        }

        public MessageEventArgs(ILocalizableString title, ILocalizableString message)
        {
            // A null argument throws here, while the string overload stores null instead.
            this.Title = title.ToString();
            this.Message = message.ToString();
        }

        public string Title
        {
            get => _title;
            private set => _title = value;
        }

        public string Message
        {
            get => _message;
            private set => _message = value;
        }
    }
}
