/*
 * Acts as the bindable view model for the analysis window. It pulls a report model, an event
 * aggregator and a license service from the service locator, builds three workspace view models,
 * and exposes counts, a letter grade, filter text, license text and player info. Commands and
 * aggregator events raise Prism interaction requests so the view can show dialogs; the code reads
 * each dialog's result right after `Raise` returns. Any change of stake, table type or settings
 * goes to the report model, then `UpdateRepositoryInfo` reads the database and names, and
 * `RefreshAnalysis` refreshes every workspace before recomputing the counts, grade and filter
 * text. The date and stake filters are fetched again from the service locator each time they are
 * used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.ServiceLocation;
using LeakBuster.Common.Wpf.Mvvm;
using Prism.Events;
using Prism.Interactivity.InteractionRequest;
using ReactiveUI;

using LeakBuster.Common.Exceptions;
using LeakBuster.Common.Linq;
using LeakBuster.Common.Log;
using LeakBuster.Common.Resources;
using LeakBuster.Common.Utils;

using LeakBuster.Models;
using LeakBuster.ViewModels;

using WorkspaceViewModels;
using FilterContracts;
using StakeContracts;
using LicenseChecks;
using PlayerReports;
using OverallAnalysis;
using GeneralStats;
using PositionalStats;
using Notifications;
using Requests;
using DialogResults;
using SettingsDialog;
using NotificationRequests;
using MessageDialogRequests;
using InformationNotifications;
using UpdateNotifications;
using PayloadEvents;
using PayloadArgs;
using MessageEvents;
using MessageArgs;
using SignalEvents;
using SignalArgs;

namespace AnalysisShell
{
	/// <summary>
	/// `RaiseAndSetIfChanged` and `RaisePropertyChanged` come through
	/// `WpfViewModel&lt;AnalysisViewModel&gt;`; every bound property below notifies only through
	/// them.
	/// </summary>
	class AnalysisViewModel : WpfViewModel<AnalysisViewModel>
	{
		private readonly IReportModel reportModel;
		private readonly IEventAggregator eventAggregator;
		private readonly ILicenseService licenseService;
		
		/// <summary>
		/// Each interaction request is created in `Construct` and raised by a command or an event
		/// handler. The code after each `Raise` inspects the notification's content straight away,
		/// so it relies on the view having finished the dialog by the time `Raise` returns.
		/// </summary>
		private InteractionRequest<INotification> runAnalysisRequest;
		public InteractionRequest<INotification> RunAnalysisRequest
		{
			get { return this.runAnalysisRequest; }
			private set { this.runAnalysisRequest = value; }
		}

		private InteractionRequest<INotification> analysisFilterRequest;
		public InteractionRequest<INotification> AnalysisFilterRequest
		{
			get { return this.analysisFilterRequest; }
			private set { this.analysisFilterRequest = value; }
		}

		private InteractionRequest<INotification> settingsRequest;
		public InteractionRequest<INotification> SettingsRequest
		{
			get { return this.settingsRequest; }
			private set { this.settingsRequest = value; }
		}

		private InteractionRequest<INotification> showMessageRequest;
		public InteractionRequest<INotification> ShowMessageRequest
		{
			get { return this.showMessageRequest; }
			private set { this.showMessageRequest = value; }
		}

		private InteractionRequest<INotification> registrationNotificationRequest;
		public InteractionRequest<INotification> RegistrationNotificationRequest
		{
			get { return this.registrationNotificationRequest; }
			private set { this.registrationNotificationRequest = value; }
		}

		private InteractionRequest<INotification> videoPlayerRequest;
		public InteractionRequest<INotification> VideoPlayerRequest
		{
			get { return this.videoPlayerRequest; }
			private set { this.videoPlayerRequest = value; }
		}

		private InteractionRequest<INotification> libraryRequest;
		public InteractionRequest<INotification> LibraryRequest
		{
			get { return this.libraryRequest; }
			private set { this.libraryRequest = value; }
		}

		private InteractionRequest<INotification> updateNotificationRequest;
		public InteractionRequest<INotification> UpdateNotificationRequest
		{
			get { return this.updateNotificationRequest; }
			private set { this.updateNotificationRequest = value; }
		}

		private InteractionRequest<INotification> supportNotificationRequest;
		public InteractionRequest<INotification> SupportNotificationRequest
		{
			get { return this.supportNotificationRequest; }
			private set { this.supportNotificationRequest = value; }
		}

		/// <summary>
		/// `Construct` sets this to the first workspace, the overall analysis one.
		/// </summary>
		private WorkspaceViewModelBase selectedWorkspace;
		public WorkspaceViewModelBase SelectedWorkspace
		{
			get { return this.selectedWorkspace; }
			set { this.RaiseAndSetIfChanged(ref this.selectedWorkspace, value, "SelectedWorkspace"); }
		}

		private ReactiveList<WorkspaceViewModelBase> workspaces;
		public ReactiveList<WorkspaceViewModelBase> Workspaces
		{
			get { return this.workspaces; }
			private set { this.RaiseAndSetIfChanged(ref this.workspaces, value, "Workspaces"); }
		}

		private bool isFullRing;
		public bool IsFullRing
		{
			get { return this.isFullRing; }
			// The setter calls `SetTableType` on every assignment, even when the value is
			// unchanged, so it changes the filter's table type and refreshes all workspaces.
			// `Construct` and `RunAnalysis` write the field directly to avoid that.
			set
			{
				this.RaiseAndSetIfChanged(ref this.isFullRing, value, "IsFullRing");
				SetTableType();
			}
		}

		/// <summary>
		/// This is true only while no specific stake is selected, because stake requests fix the
		/// table type themselves.
		/// </summary>
		private bool isSwitchButtonVisible;
		public bool IsSwitchButtonVisible
		{
			get { return this.isSwitchButtonVisible; }
			private set { this.RaiseAndSetIfChanged(ref this.isSwitchButtonVisible, value, "IsSwitchButtonVisible"); }
		}

		/// <summary>
		/// Holds leaks whose importance is anything other than `NeedsAttention`;
		/// `PotentialLeaksCount` holds exactly those, so the two split every leak between them.
		/// </summary>
		private int leaksCount;
		public int LeaksCount
		{
			get { return this.leaksCount; }
			private set { this.RaiseAndSetIfChanged(ref this.leaksCount, value, "LeaksCount"); }
		}

		private int potentialLeaksCount;
		public int PotentialLeaksCount
		{
			get { return this.potentialLeaksCount; }
			private set { this.RaiseAndSetIfChanged(ref this.potentialLeaksCount, value, "PotentialLeaksCount"); }
		}

		private int sampleSize;
		public int SampleSize
		{
			get { return this.sampleSize; }
			private set { this.RaiseAndSetIfChanged(ref this.sampleSize, value, "SampleSize"); }
		}

		private string grade;
		public string Grade
		{
			get { return this.grade; }
			private set { this.RaiseAndSetIfChanged(ref this.grade, value, "Grade"); }
		}

		private string filterText;
		public string FilterText
		{
			get { return this.filterText; }
			private set { this.RaiseAndSetIfChanged(ref this.filterText, value, "FilterText"); }
		}

		private bool isTrial;
		public bool IsTrial
		{
			get { return this.isTrial; }
			set { this.RaiseAndSetIfChanged(ref this.isTrial, value, "IsTrial"); }
		}

		private bool isUpgradable;
		public bool IsUpgradable
		{
			get { return this.isUpgradable; }
			set { this.RaiseAndSetIfChanged(ref this.isUpgradable, value, "IsUpgradable"); }
		}

		/// <summary>
		/// The value is recomputed on every read and is never cached, so the view only updates
		/// after `RaiseLicenseTextChanged`. Activated non-trial records win: with one activated
		/// trial and one activated full license, only the full license's edition is listed. Trial
		/// editions appear only when no activated full license exists.
		/// </summary>
		public string LicenseText
		{
			get
			{
				IEnumerable<string> editions;
				if (this.licenseService.GetLicenseRecords().Any(x => x.IsActivated() && !x.IsTrial))
					editions = this.licenseService.GetLicenseRecords().Where(x => x.IsActivated() && !x.IsTrial)
					.Select(x => x.GetSecureLicense().Edition);
				else
					editions = this.licenseService.GetLicenseRecords().Where(x => x.IsActivated())
					.Select(x => x.GetSecureLicense().Edition);

				// Returns the localized "no licenses" text when no activated record exists at all.
				if (editions.IsNullOrEmpty())
					return CommonResourceManager.Instance.GetResourceString("No 2NL licenses");

				return string.Join(", ", editions);
			}
		}

		public string Version
		{
			// The resource string is a format pattern whose `{0}` receives the application
			// version.
			get { return string.Format(CommonResourceManager.Instance.GetResourceString("VersionMenuItemHeader"), LeakBuster.App.Version); }
		}

		private string player;
		public string Player
		{
			get { return this.player; }
			set { this.RaiseAndSetIfChanged(ref this.player, value, "Player"); }
		}

		private string analyzedPlayer;
		public string AnalyzedPlayer
		{
			get { return this.analyzedPlayer; }
			set { this.RaiseAndSetIfChanged(ref this.analyzedPlayer, value, "AnalyzedPlayer"); }
		}

		private SelvoLio.SelvoLioType database;
		public SelvoLio.SelvoLioType Database
		{
			get { return this.database; }
			set { this.RaiseAndSetIfChanged(ref this.database, value, "Database"); }
		}

		private ReactiveCommand runAnalysisCommand;
		public ReactiveCommand RunAnalysisCommand
		{
			get { return this.runAnalysisCommand; }
			private set { this.runAnalysisCommand = value; }
		}

		private ReactiveCommand openFilterCommand;
		public ReactiveCommand OpenFilterCommand
		{
			get { return this.openFilterCommand; }
			private set { this.openFilterCommand = value; }
		}

		private ReactiveCommand registrationCommand;
		/// <summary>
		/// This command and the support command are exposed through getter methods, not properties.
		/// </summary>
		public ReactiveCommand GetRegistrationCommand()
		{
			return this.registrationCommand;
		}

		private ReactiveCommand openSettingsCommand;
		public ReactiveCommand OpenSettingsCommand
		{
			get { return this.openSettingsCommand; }
			private set { this.openSettingsCommand = value; }
		}

		private ReactiveCommand supportCommand;
		public ReactiveCommand GetSupportCommand()
		{
			return this.supportCommand;
		}

		private ReactiveCommand openLibraryCommand;
		public ReactiveCommand OpenLibraryCommand
		{
			get { return this.openLibraryCommand; }
			private set { this.openLibraryCommand = value; }
		}

		private ReactiveCommand openManualCommand;
		public ReactiveCommand OpenManualCommand
		{
			get { return this.openManualCommand; }
			private set { this.openManualCommand = value; }
		}

		private ReactiveCommand upgradeCommand;
		public ReactiveCommand UpgradeCommand
		{
			get { return this.upgradeCommand; }
			private set { this.upgradeCommand = value; }
		}

		/// <summary>
		/// The services must be resolved before `Construct`, which uses all three of them.
		/// </summary>
		public AnalysisViewModel()
		{
			this.reportModel = ServiceLocator.Current.GetInstance<IReportModel>();
			this.eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
			this.licenseService = ServiceLocator.Current.GetInstance<ILicenseService>();
			
			Construct();
		}

		public void RaiseLicenseTextChanged()
		{
			this.RaisePropertyChanged(() => this.LicenseText);
		}

		public void ShowUpdateNotification()
		{
			// The application info is passed to the view through the notification.
			var arg = new UpdateNotification(LeakBuster.App.GetApplicationInfo());
			this.UpdateNotificationRequest.Raise(arg);
		}

		private void Construct()
		{
			// The requests are created before the event subscriptions below, because the handlers
			// raise them.
			this.RunAnalysisRequest = new InteractionRequest<INotification>();
			this.AnalysisFilterRequest = new InteractionRequest<INotification>();
			this.SettingsRequest = new InteractionRequest<INotification>();
			this.ShowMessageRequest = new InteractionRequest<INotification>();
			this.RegistrationNotificationRequest = new InteractionRequest<INotification>();
			this.VideoPlayerRequest = new InteractionRequest<INotification>();
			this.LibraryRequest = new InteractionRequest<INotification>();
			this.UpdateNotificationRequest = new InteractionRequest<INotification>();
			this.SupportNotificationRequest = new InteractionRequest<INotification>();

			// This event is subscribed with Prism's default publisher-thread option, unlike the
			// two below, which are marshalled to the UI thread.
			this.eventAggregator.GetEvent<PayloadEvent>().Subscribe(OnVideoPlayerRequested);
			this.eventAggregator.GetEvent<MessageEvent>().Subscribe(OnMessageRequested, ThreadOption.UIThread);
			this.eventAggregator.GetEvent<SignalEvent>().Subscribe(OnSupportRequested, ThreadOption.UIThread);

			this.Workspaces = new ReactiveList<WorkspaceViewModelBase>
			{
				new OverallAnalysisViewModel(),
				new GeneralStatsViewModel(),
				new PositionalStatsViewModel()
			};
			this.SelectedWorkspace = this.Workspaces.First();
			// The report model is refreshed before its filters are copied, so the copies reflect
			// its current state.
			this.reportModel.Refresh();

			// The locator's date and stake filters start as copies of the report model's filters;
			// from then on, this class reads and changes the locator instances.
			var dateFilter = ServiceLocator.Current.GetInstance<IDateHandFilter>();
			dateFilter.CopyFrom(this.reportModel.GetHandFilter());
			var stakeFilter = ServiceLocator.Current.GetInstance<IStakeHandFilter>();
			stakeFilter.CopyFrom(this.reportModel.GetStakeFilter());

			this.IsSwitchButtonVisible = stakeFilter.Stake == null;
			this.isFullRing = dateFilter.GetTableType() == TableType.FullRing;
			UpdateRepositoryInfo();
			RefreshAnalysis();
			// Commands are created last, so the command properties are null until construction
			// finishes.
			CreateCommands();
		}

		private void CreateCommands()
		{
			this.RunAnalysisCommand = ReactiveCommand.Create(RunAnalysis);
			this.OpenFilterCommand = ReactiveCommand.Create(OpenFilter);
			this.OpenSettingsCommand = ReactiveCommand.Create(OpenSettings);
			this.UpgradeCommand = ReactiveCommand.Create(Upgrade);
			this.OpenLibraryCommand = ReactiveCommand.Create(OpenLibrary);
			this.OpenManualCommand = ReactiveCommand.Create(() => BrowserHelper.OpenLinkInBrowser(CommonResourceManager.Instance.GetResourceString("LB2NL_Manual")));
			// Passing `false` distinguishes plain registration from `Upgrade`, which passes
			// `true`.
			this.registrationCommand = ReactiveCommand.Create(() => RegistrationNotificationRequest.Raise(new RegistrationNotifications.AlertNotification(false)));
			this.supportCommand = ReactiveCommand.Create(ShowSupportNotification);
		}

		private void RunAnalysis()
		{
			var request = new StakeRequest();
			var arg = new TitledNotification(request);
			this.RunAnalysisRequest.Raise(arg);

			// If the dialog was not closed with a confirmation, the filters and the report stay
			// untouched.
			if (!request.IsCloseRequested())
				return;

			LogProvider.Log.Info(string.Format("Analyzing {0}", request.IsSixMaxRequested()));

			// The first delegate changes the filters and clears the report; the second receives
			// the resulting exception, or null on success, and either reports the error or
			// reloads.
			base.StartAsyncOperation(
				() =>
				{
					var dateFilter = ServiceLocator.Current.GetInstance<IDateHandFilter>();
					var stakeFilter = ServiceLocator.Current.GetInstance<IStakeHandFilter>();

					// A chosen stake dictates the table type, so the switch button is hidden.
					if (request.Stake != null)
					{
						dateFilter.ChangeTableType(request.Stake.Table);
						stakeFilter.Stake = request.Stake;
						this.IsSwitchButtonVisible = false;
					}
					else
					{
						dateFilter.ChangeTableType(request.IsSixMaxRequested() ? TableType.ShortHanded : TableType.FullRing);
						stakeFilter.Stake = null;
						this.IsSwitchButtonVisible = true;
						this.isFullRing = !request.IsSixMaxRequested();
						this.RaisePropertyChanged(() => IsFullRing);
					}

					this.reportModel.Clear();
				},
				ex =>
				{
					if (ex != null)
					{
						LogProvider.Log.Error(this, "Importing and analyzing paused as canceled", ex);
						// Only `LBInternalException` carries its own localized text; every other
						// exception is shown with a generic unknown-error message.
						var localizedMessage = ex is LBInternalException ? ((LBInternalException)ex).LocalizableString :
							new LocalizableString("ImportAndAnalyzeUnknownMessage");

						this.ShowMessage(new LocalizableString("ImportAndAnalyzeErrorMessage"), localizedMessage);
					}
					else
					{
						// On success, the repository info is read before the workspaces and counts
						// are refreshed.
						this.UpdateRepositoryInfo();
						this.RefreshAnalysis();
					}
				});
		}

		private void OpenFilter()
		{
			// The filter text is rebuilt whatever the dialog outcome was; the counts and
			// workspaces are not refreshed here.
			var arg = new NotificationMessage(new DialogOutcome());
			AnalysisFilterRequest.Raise(arg);

			this.FilterText = BuildFilterText();
		}

		private void OpenSettings()
		{
			var state = new SettingsDialogState();
			var arg = new Alerts.AlertNotification(state);
			SettingsRequest.Raise(arg);
			// Only a changed settings state triggers the expensive path: the stats cache is reset,
			// the report is recalculated, and the display is reloaded.
			if (state.IsDirty())
			{
				ServiceLocator.Current.GetInstance<IStatsProvider>().ResetCache();
				this.reportModel.Recalculate();
				this.UpdateRepositoryInfo();
				this.RefreshAnalysis();
			}
		}

		private void OpenLibrary()
		{
			var arg = new LibraryNotifications.AlertNotification();
			LibraryRequest.Raise(arg);
		}

		private void ShowMessage(string title, string message)
		{
			var arg = new DefaultTitledNotification(new MessageDialogRequest {Title = title, Message = message });
			ShowMessageRequest.Raise(arg);
		}

		private void ShowMessage(ILocalizableString title, ILocalizableString message)
		{
			// Converts both localizable strings to text and delegates to the string overload.
			ShowMessage(title.ToString(), message.ToString());
		}

		private void ShowSupportNotification()
		{
			var arg = new InformationNotification();
			SupportNotificationRequest.Raise(arg);
		}

		/// <summary>
		/// The workspaces refresh first, then the summary properties are recomputed from the report
		/// model.
		/// </summary>
		private void RefreshAnalysis()
		{
			ToggleProperties();
			UpdateState();
		}

		private void UpdateRepositoryInfo()
		{
			this.Database = this.reportModel.GetRepositoryType();

			// The analyzed name and the player name each fall back to the same "player not set"
			// resource when null or empty.
			this.AnalyzedPlayer = !string.IsNullOrEmpty(this.reportModel.GetName()) ? this.reportModel.GetName() : CommonResourceManager.Instance.GetResourceString("Leak_PlayerNotSet");

			var playername = this.reportModel.GetPlayerName();
			this.Player = !string.IsNullOrEmpty(playername) ? playername :
				CommonResourceManager.Instance.GetResourceString("Leak_PlayerNotSet");

			LogProvider.Log.Info(string.Format("Opened new storage {0}, analyzed: {1}, player: {2}", this.Database, this.AnalyzedPlayer, this.Player));
		}

		private void ToggleProperties()
		{
			this.Workspaces.ForEach(ws => ws.Refresh());
		}

		private void UpdateState()
		{
			// Both counts query the report model with complementary importance predicates.
			this.LeaksCount = this.reportModel.CountLeaks(x => x.Importance != LeakImportance.NeedsAttention);
			this.PotentialLeaksCount = this.reportModel.CountLeaks(x => x.Importance == LeakImportance.NeedsAttention);
			this.SampleSize = this.reportModel.SampleSize;
			this.Grade = CalculateGrade();
			this.FilterText = BuildFilterText();
		}

		/// <summary>
		/// Computes `val = 100 - 100 * n / 372`, where `n` is the leak count, plus the potential
		/// leaks when the winrate is negative. Each band excludes its lower bound and includes its
		/// upper bound. Worked examples: `n = 0` gives 100 and "A"; `n = 10` gives about 97.31 and
		/// "A"; `n = 20` gives about 94.62 and "A-"; `n = 149` gives about 59.95 and "U".
		/// </summary>
		private string CalculateGrade()
		{
			string letter = string.Empty;

			int leaksCount = LeaksCount;
			// A losing winrate folds the potential leaks into the graded total, which lowers the
			// grade.
			if (this.reportModel.Winrate < 0)
				leaksCount += PotentialLeaksCount;

			double val = 100.0 - (100.0 * leaksCount / 372.0);
			if (val > 95 && val <= 100)
			{
				letter = "A";
			}
			if (val > 92 && val <= 95)
			{
				letter = "A-";
			}
			if (val > 90 && val <= 92)
			{
				letter = "B+";
			}
			if (val > 87 && val <= 90)
			{
				letter = "B";
			}
			if (val > 84 && val <= 87)
			{
				letter = "B-";
			}
			if (val > 80 && val <= 84)
			{
				letter = "C+";
			}
			if (val > 77 && val <= 80)
			{
				letter = "C";
			}
			if (val > 74 && val <= 77)
			{
				letter = "C-";
			}
			if (val > 70 && val <= 74)
			{
				letter = "D+";
			}
			if (val > 67 && val <= 70)
			{
				letter = "D";
			}
			if (val > 64 && val <= 67)
			{
				letter = "D-";
			}
			if (val > 60 && val <= 64)
			{
				letter = "F";
			}
			if (val <= 60)
			{
				letter = "U";
			}

			return letter;
		}

		/// <summary>
		/// The text is built in steps. A "last N hands" filter with a count wins. Otherwise, an
		/// unbounded range gives "all hands", and a range open on one side gives "Until"/"From"
		/// text, with dates in the current culture's short date format. For example, `From =
		/// MinValue` with a set `To` gives "Until " plus that date.
		/// </summary>
		private string BuildFilterText()
		{
			var filterViewModel = ServiceLocator.Current.GetInstance<IDateHandFilter>();

			string filterText;
			var lastHandsCount = filterViewModel.GetOptionalCount();
			// A "last hands" designation with no count falls through to the date range
			// description.
			if (filterViewModel.DateDesignation == AnalysisFilterDateDesignation.Last && filterViewModel.LastDesignation == AnalysisFilterLastDesignation.Hands
				&& lastHandsCount != null)
			{
				filterText = string.Format(CommonResourceManager.Instance.GetResourceString("FilterTextLastHands"), lastHandsCount.Value);
			}
			else
			{
				// `DateTime.MinValue` and `DateTime.MaxValue` mark an open end of the range.
				if (filterViewModel.From == DateTime.MinValue && filterViewModel.To == DateTime.MaxValue)
				{
                    filterText = CommonResourceManager.Instance.GetResourceString("FilterTextAllHands");
                }
				else
				{
					if (filterViewModel.From == DateTime.MinValue)
						filterText = "Until " + filterViewModel.To.ToString("d");
					else
					{
						if (filterViewModel.To == DateTime.MaxValue)
							filterText = "From " + filterViewModel.From.ToString("d");
						else
							filterText = string.Format("From {0} until {1}", filterViewModel.From.ToString("d"), filterViewModel.To.ToString("d"));
					}
				}
			}

			// Any game type other than all games is appended after a separator, using its
			// localized enum name.
			if (filterViewModel.GameType != SelvoLio.GameType.AllGames)
				filterText += " | " + CommonResourceManager.Instance.GetEnumResource(filterViewModel.GameType);

			return filterText;
		}

		/// <summary>
		/// Writes the current `IsFullRing` choice into the shared date filter, then refreshes the
		/// workspaces and counts.
		/// </summary>
		private void SetTableType()
		{
			ServiceLocator.Current.GetInstance<IDateHandFilter>().ChangeTableType(
				IsFullRing ? TableType.FullRing : TableType.ShortHanded);

			RefreshAnalysis();
		}

		private void Upgrade()
		{
			var arg = new RegistrationNotifications.AlertNotification(true);
			RegistrationNotificationRequest.Raise(arg);
			// After the registration dialog closes, the upgradability flag is re-read and the
			// license text re-raised, since the dialog may have changed the licenses.
			this.IsUpgradable = this.licenseService.IsUpgradable;

			RaiseLicenseTextChanged();
		}

		private void OnVideoPlayerRequested(PayloadEventArgs n)
		{
			// The event's payload is raised unchanged as the video player notification.
			VideoPlayerRequest.Raise(n.GetPayload());
		}

		private void OnMessageRequested(MessageEventArgs n)
		{
			// Arrives on the UI thread and shows the title and message as they came.
			ShowMessage(n.Title, n.Message);
		}

		private void OnSupportRequested(SignalEventArgs n)
		{
			// The event arguments are ignored; any signal opens the support notification.
			ShowSupportNotification();
		}
	}
}
