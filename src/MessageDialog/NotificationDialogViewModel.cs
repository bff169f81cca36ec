/*
 * Holds a view model that shows one message and closes on OK, and a notification that wraps a
 * message request under a title that falls back to a localized default.
 */
using System.Reactive;
using Prism.Interactivity.InteractionRequest;
using ReactiveUI;
using LeakBuster.Common.Resources;
using LeakBuster.Common.Wpf.Mvvm;
using LeakBuster.ViewModels;
using MessageDialogRequests;
using StringLookup;

namespace MessageDialog
{
    class MessageDialogViewModel : WindowViewModelBase<MessageDialogViewModel>, IShowMessageViewModel
    {
        string _message;
        public string Message { get => _message; set => this.RaiseAndSetIfChanged(ref _message, value); }

        public ReactiveCommand<Unit, Unit> OkCommand { get; private set; }

        public MessageDialogViewModel() {
            // OK only closes the window and does not store any answer.
            OkCommand = ReactiveCommand.Create(() => this.OnClosed());
        }

        public override void Configure(object parameter)
        {
            var request = parameter as MessageDialogRequest;
            // A parameter that is not a MessageDialogRequest leaves Message as it was.
            if (request == null) return;
            Message = request.Message;
        }
    }
}

namespace NotificationRequests
{
    class DefaultTitledNotification : INotification
    {
        public DefaultTitledNotification(MessageDialogRequest request)
        {
            // A null or empty title uses the localized default; any other title is kept as given.
            Title = string.IsNullOrEmpty(request.Title) ? CommonResourceManager.Instance.GetResourceString(StringTable.Lookup(11004)) : request.Title;
            Content = request;
        }

        public string Title { get; set; }
        public object Content { get; set; }
    }
}
