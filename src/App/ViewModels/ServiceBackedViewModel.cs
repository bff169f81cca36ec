/*
 * Base for workspace view models whose model is resolved from the global service locator when the
 * view model is built.
 */
using Microsoft.Practices.ServiceLocation;
using ReactiveUI;

namespace App.ViewModels
{
    internal abstract class ServiceBackedViewModel<TModel> : WorkspaceViewModels.WorkspaceViewModelBase
	{
		private TModel model = default;
		public ServiceBackedViewModel()
		{
			// Resolution happens in the constructor, so the locator must be configured before any
			// subclass is created.
			this.Model = ServiceLocator.Current.GetInstance<TModel>();
		}

		public TModel Model
		{
			get
			{
				return this.model;
			}
			protected set
			{
				// Notifies listeners, under a property name from the string table, only when the
				// model actually changes.
				this.RaiseAndSetIfChanged(ref this.model, value, StringLookup.StringTable.Lookup(12938));
			}
		}
	}
}
