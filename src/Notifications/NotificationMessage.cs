/*
 * Wraps a dialog outcome as a Prism notification. The constructor first initializes the host, then
 * sets a title looked up through a string table and the shared resource manager, and stores the
 * outcome as content.
 */
using System.Runtime.CompilerServices;
using Prism.Interactivity.InteractionRequest;

namespace Notifications
{
    internal class NotificationMessage : INotification
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NotificationMessage(DialogResults.DialogOutcome a)
        {
            App.Startup.EmptyHost.Initialize();
            // The numeric key goes through the string table first, and the resource manager
            // resolves what that returns.
            Title     = LeakBuster.Common.Resources.CommonResourceManager.Instance.GetResourceString(StringLookup.StringTable.Lookup(3732));
            // Content is typed object, so consumers must cast it back to DialogOutcome.
            Content = a;
        }

        public string Title {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
            [MethodImpl(MethodImplOptions.NoInlining)] set;}

        public object Content {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
            [MethodImpl(MethodImplOptions.NoInlining)] set;}
    }
}
