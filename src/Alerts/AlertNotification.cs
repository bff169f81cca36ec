/*
 * Carries the data for a Prism interaction-request notification. The constructor resolves a
 * localized title through the string table and the common resource manager, and stores the
 * settings dialog state as the content, so whoever handles the request can read that state back
 * through Content.
 */
namespace Alerts
{
    using System.Runtime.CompilerServices;

    using LeakBuster.Common.Resources;

    internal class AlertNotification : Prism.Interactivity.InteractionRequest.INotification
    {

        private string _title;

        private object _content;

        [MethodImpl( MethodImplOptions.NoInlining)]
        public AlertNotification(SettingsDialog.SettingsDialogState state)
        {
            // Called before the title is looked up, so it runs ahead of any resource access in
            // this constructor.
            App.Startup.EmptyHost.Initialize();
            Title = CommonResourceManager.Instance.GetResourceString(StringLookup.StringTable.Lookup( 10784));
            Content = state;
        }

        public string Title
        {

            [MethodImpl( MethodImplOptions.NoInlining)]
            get
            {
                return _title;
            }

            [MethodImpl( MethodImplOptions.NoInlining)]
            set
            {
                _title = value;
            }
        }

        public object Content
        {

            [MethodImpl( MethodImplOptions.NoInlining)]
            get
            {
                return _content;
            }

            [MethodImpl( MethodImplOptions.NoInlining)]
            set
            {
                _content = value;
            }
        }
    }
}
