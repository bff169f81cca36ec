/*
 * Carries a title and arbitrary content for a Prism interaction request, with the title filled
 * from the common resource string "DialogTitle" when the object is built.
 */
using System.Runtime.CompilerServices;
using LeakBuster.Common.Resources;
using Prism.Interactivity.InteractionRequest;

namespace LibraryNotifications
{
    internal class AlertNotification : INotification
    {
        private string title;
        private object content;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AlertNotification()
        {
            // The resource title is only a default, because callers may set Title again
            // afterwards.
            Title = CommonResourceManager.Instance.GetResourceString("DialogTitle");
        }

        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return title; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { title = value; }
        }

        public object Content
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return content; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { content = value; }
        }
    }
}
