/*
 * Backs the support contact window, where the user's name, email and message are checked by rules
 * registered once for the type, and sending is disabled while errors exist or validation runs.
 * Sending resolves a mail sender and a report exporter from the service locator. It exports the
 * report to a memory stream, attaches it to a message built from the three fields and sends it.
 * The completion callback then either closes the window and shows an error dialog, or publishes a
 * message event and closes.
 */
using LeakBuster.Common;
using LeakBuster.Common.Log;
using LeakBuster.Common.Resources;
using LeakBuster.Common.Utils;
using LeakBuster.Common.Wpf.Mvvm;
using LeakBuster.Common.Wpf.Validation;
using LeakBuster.ViewModels;
using Prism.Events;
using ReactiveUI;
using System.Net.Mail;
using System.Reactive.Linq;
using Microsoft.Practices.ServiceLocation;
using MailMessage = System.Net.Mail.MailMessage;
using System.IO;
using Mailing;
using Exporting;
using MessageEvents;
using MessageArgs;

namespace SupportContact
{
    internal class SupportViewModel : WindowViewModelBase<SupportViewModel>, ISupportViewModel
    {
        #region Fields

        private string _name;
        private string _email;
        private string _message;

        #endregion // Fields

        #region Constructors

        /// <summary>
        /// These rules are added in the static constructor, so each is registered once for the type
        /// rather than per window; Name has two rules and must pass both.
        /// </summary>
        static SupportViewModel()
        {
            Rules.Add(new DelegateRule<SupportViewModel>(nameof(Name), new LocalizableString("msg_youMustAddYourName"),
                x => !string.IsNullOrEmpty(x.Name)));

            // Name must be non-null with 3 to 20 characters: "Al" fails at length 2, "Alice"
            // passes, and a 21-character name fails.
            Rules.Add(new DelegateRule<SupportViewModel>(nameof(Name), new LocalizableString("msg_nameBetweenOneAndTwenty"),
                x => x.Name != null && x.Name.Length >= 3 && x.Name.Length <= 20));

            Rules.Add(new DelegateRule<SupportViewModel>(nameof(Email), new LocalizableString("msg_invalidEmail"),
                x => x.Email.IsValidEmail()));

            Rules.Add(new DelegateRule<SupportViewModel>(nameof(Message), new LocalizableString("msg_yourMustInsertAMessage"),
                x => !string.IsNullOrEmpty(x.Message)));
        }

        public SupportViewModel()
        {
            WireUpCommands();
        }

        #endregion // Constructors

        #region Overrides

        /// <summary>
        /// Evaluates every registered rule against the current, possibly null, field values; the
        /// outcome feeds HasErrors, which gates SendCommand.
        /// </summary>
        public override void Configure(object data)
        {
            ApplyRules();
        }

        #endregion // Overrides

        #region Properties

        public string Name
        {
            get { return _name; }
            set { this.RaiseAndSetIfChanged(ref _name, value); }
        }

        public string Email
        {
            get { return _email; }
            set { this.RaiseAndSetIfChanged(ref _email, value); }
        }

        public string Message
        {
            get { return _message; }
            set { this.RaiseAndSetIfChanged(ref _message, value); }
        }

        public ReactiveCommand SendCommand { get; private set; }

        public ReactiveCommand CancelCommand { get; private set; }

        #endregion // Properties

        #region Private methods

        private void WireUpCommands()
        {
            // The projection reads HasErrors and IsValidating from the instance rather than from
            // its arguments; either being true disables sending.
            var sendCanExecute = this.WhenAny(x => x.HasErrors, x => x.IsValidating,
                (hasErrors, isValidating) => !HasErrors && !IsValidating);

             SendCommand = ReactiveCommand.Create(
                () => StartAsyncOperation(() =>
                {
                    var mailingService = ServiceLocator.Current.GetInstance<IMailSender>();
                    var reportExporter = ServiceLocator.Current.GetInstance<IReportExporter>();
                    MemoryStream attachment = reportExporter.ExportToStream();

                    MailMessage message = mailingService.BuildMessage(Name, Email, Message, attachment );
                    mailingService.Send2(message);

                    LogProvider.Log.Info(this, "msg_yourMessageSended");
                },
                (exception =>
                {
                        // A non-null exception means the send work failed; the window is closed
                        // first, then the error dialog is shown with that exception.
                        if (exception != null)
                        {
                            OnClosed();

                            ErrorReporting.ErrorDialog.Show(new LocalizableString("msg_errorSendingMessage").ToString(), exception,
                            new LocalizableString("msg_messageNotSended").ToString(), null, false);
                        }
                        else
                        {
                            // On success a MessageEvent carrying a title and a sent confirmation
                            // is published through the event aggregator before the window closes.
                            var eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();

                            eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(new LocalizableString("msg_copyrightNoticeTitle"),
                                                        new LocalizableString("msg_messageSended")));
                            OnClosed();
                        }
                })), sendCanExecute);

            // Cancel closes the window without validating or sending anything.
            CancelCommand = ReactiveCommand.Create(OnClosed);
        }

        #endregion // Private methods
    }
}
