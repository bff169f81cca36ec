/*
 * Prism notification built around a StakeRequest. The constructor resolves a localized title from
 * the string table and stores the request itself as Content, so whoever handles the interaction
 * works on that same request instance.
 */
namespace Notifications
{
    using System.Runtime.CompilerServices;

    internal class TitledNotification : Prism.Interactivity.InteractionRequest.INotification
    {

        private string _title;

        private object _content;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TitledNotification(Requests.StakeRequest request)
        {
            App.Startup.EmptyHost.Initialize();
            Title = LeakBuster.Common.Resources.CommonResourceManager.Instance.GetResourceString(StringLookup.StringTable.Lookup(10538));
            // StakeRequest is a class, so this stores a reference to the caller's request, not a
            // copy.
            Content = request;
        }

        public string Title
        {

            [MethodImpl(MethodImplOptions.NoInlining)] get { return _title; }

            [MethodImpl(MethodImplOptions.NoInlining)] set { _title = value; }
        }

        public object Content
        {

            [MethodImpl(MethodImplOptions.NoInlining)] get { return _content; }

            [MethodImpl(MethodImplOptions.NoInlining)] set { _content = value; }
        }
    }
}
