/*
 * Wraps a notification payload as a Prism INotification, pairing it with a localized title from
 * the common resource manager.
 */
using LeakBuster.Common.Resources;
using NotificationPayloads;
using Prism.Interactivity.InteractionRequest;

namespace App.Notifications
{
	internal class AlertNotification : INotification
	{
		private string title = default;
		private object content = default;
		public AlertNotification(NotificationPayload payload)
		{
			// The title is resolved once, through a string table lookup. The payload is stored as
			// Content unchanged.
			Title = CommonResourceManager.Instance.GetResourceString(StringLookup.StringTable.Lookup(12952));
			Content = payload;
		}

		public string Title
		{
			get
			{
				return title;
			}
			set
			{
				title = value;
			}
		}
		public object Content
		{
			get
			{
				return content;
			}
			set
			{
				content = value;
			}
		}
	}
}
