/*
 * Shows an error dialog built from an ErrorInfo passed to Configure: a title, a message with a
 * resource-string fallback, and the exception's full text. Commands are created in the
 * constructor, so they exist before Configure runs. OK runs the send-logs action from ErrorInfo if
 * one was given and then closes; Copy puts the exception text on the clipboard; SendLogs publishes
 * a SignalEvent through the Prism event aggregator and does not close the dialog.
 */
using System.Windows;
using ErrorDialogData;
using LeakBuster.Common.Resources;
using LeakBuster.Common.Wpf.Mvvm;
using LeakBuster.ViewModels;
using Microsoft.Practices.ServiceLocation;
using Prism.Events;
using ReactiveUI;
using SignalArgs;
using SignalEvents;

namespace ErrorDialog
{
    internal class ErrorViewModel : WindowViewModelBase<ErrorViewModel>, IErrorViewModel
    {
        #region Fields
        private ErrorInfo _Configuration;
        private string _ErrorMessage;
        private string _ExceptionMessage;
        private string _Title;
        private bool _IsSendLogsButtonVisible;
        #endregion

        #region Constructors
        public ErrorViewModel()
        {
            this.InitializeCommands();
        }
        #endregion

        #region Overrides of WindowViewModelBase<ErrorViewModel>
        public override void Configure(object configuration)
        {
            // A configuration that is not an ErrorInfo closes the dialog at once, leaving every
            // displayed property unset.
            this._Configuration = configuration as ErrorInfo;
            if (this._Configuration == null)
            {
                this.OnClosed();
                return;
            }

            this.Title = this._Configuration.Title;
            this.ErrorMessage = this._Configuration.ErrorMessage ?? CommonResourceManager.Instance.GetResourceString("Common_Exception_General_Message");
            // ToString includes the exception type, message and stack trace; the value is null
            // when no exception was set, which the Copy command checks.
            this.ExceptionMessage = this._Configuration.GetException()?.ToString();
            this.IsSendLogsButtonVisible = this._Configuration.IsSendLogsButtonVisible;
        }
        #endregion

        #region Properties
        public string ErrorMessage
        {
            get => this._ErrorMessage;
            set => this.RaiseAndSetIfChanged(ref this._ErrorMessage, value);
        }
        public string ExceptionMessage
        {
            get => this._ExceptionMessage;
            set => this.RaiseAndSetIfChanged(ref this._ExceptionMessage, value);
        }
        public string Title
        {
            get => this._Title;
            set => this.RaiseAndSetIfChanged(ref this._Title, value);
        }
        public bool IsSendLogsButtonVisible
        {
            get => this._IsSendLogsButtonVisible;
            set => this.RaiseAndSetIfChanged(ref this._IsSendLogsButtonVisible, value);
        }
        #endregion

        #region Commands
        public ReactiveCommand OKCommand { get; private set; }
        public ReactiveCommand CopyCommand { get; private set; }
        public ReactiveCommand SendLogsCommand { get; private set; }
        #endregion

        #region Command Implementations
        private void InitializeCommands()
        {
            this.OKCommand = ReactiveCommand.Create(this.OnOK);
            this.CopyCommand = ReactiveCommand.Create(this.OnCopy);
            // Publishes new SignalEventArgs; this command does not use the action stored in
            // ErrorInfo, which only OK invokes.
            this.SendLogsCommand = ReactiveCommand.Create(() => ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<SignalEvent>().Publish(new SignalEventArgs()));
        }
        private void OnOK()
        {
            // Both the configuration and its action may be null; either way the dialog still
            // closes.
            this._Configuration?.GetSendLogsAction()?.Invoke();
            this.OnClosed();
        }
        private void OnCopy()
        {
            // Clipboard.SetText throws on null, hence the check; with no exception nothing is
            // copied.
            if (this.ExceptionMessage != null)
                Clipboard.SetText(this.ExceptionMessage);
        }
        #endregion
    }
}
