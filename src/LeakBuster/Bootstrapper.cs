/*
 * Wires up the Prism application start. Prism's defaults go into the container first, followed by
 * the services, view models and view mappings from ContainerConfiguration. The main window is then
 * resolved through the service locator and becomes the shell. InitializeShell gives the window an
 * AnalysisViewModel as its data context and shows it. It then asks the license service whether to
 * raise the registration notification and whether to shut the application down.
 */
using AnalysisFilterDialog;
using AnalysisShell;
using EquityReplay;
using Exporting;
using HandFilters;
using FilterContracts;
using HudRendering;
using LeakAnalysis;
using LeakStorage;
using LibraryViews;
using LicenseChecks;
using LicenseValidation;
using Mailing;
using MessageDialog;
using RegistrationNotifications;
using OverallAnalysis;
using Persistence;
using PositionalStats;
using Reports;
using PlayerReports;
using ReplayerDiagrams;
using RunAnalysis;
using SettingsDialog;
using SettingsStorage;
using StakeProviders;
using StakeContracts;
using StakeListing;
using StakeRules;
using LeakCalculation;
using StatsModels;
using SupportContact;
using TableLayouts;
using Updates;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using LeakBuster.Common.Log;
using LeakBuster.Common.Wpf.Interactivity;
using LeakBuster.Common.Utils;
using LeakBuster.Models;
using LeakBuster.Models.Replayer;
using LeakBuster.VideoPlayer;
using LeakBuster.ViewModels;
using LeakBuster.ViewModels.ReplayerPanel;
using LeakBuster.Views;
using LeakBuster.Common.Wpf.Actions;
using SelvoLio;
using Prism.Unity;
using System;
using System.Windows;
using SelvoLio.HM2;
using SelvoLio.HM3;
using SelvoLio.DH;
using SelvoLio.DH2;
using SelvoLio.PT4;
using HandHistories.Parser.Parsers.Factory;
using LeakBuster.Common.Importers.Builders.iPoker;
using HandHistories.Parser.Converters;
using Utils = LeakBuster.Common.Utils.Utils;

namespace LeakBuster
{
    /// <summary>
    /// Prism calls these overrides while it runs. The container must already be configured when
    /// CreateShell runs, because the window is resolved through the service locator.
    /// </summary>
    public class Bootstrapper : UnityBootstrapper
    {
        /// <summary>
        /// Created in InitializeShell and null before then. It stays the main window's data context
        /// and supplies the registration and support commands.
        /// </summary>
        private AnalysisViewModel m_applicationLifecycleManager;

        /// <summary>
        /// Resolves MainWindow through the global service locator, which Prism points at the
        /// configured Unity container. The result becomes Shell and is cast back to MainWindow in
        /// InitializeShell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override DependencyObject CreateShell()
        {
            return ServiceLocator.Current.GetInstance<MainWindow>();
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void ConfigureModuleCatalog()
        {
            base.ConfigureModuleCatalog();
            ModuleCatalog.AddModule(null);
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void InitializeShell()
        {
            // Screen resolution and DPI factor are logged before anything that can fail; F6 prints
            // the factor with six decimals, e.g. 1.250000.
            LogProvider.Log.Info(string.Format("Screen: {0}", Utils.GetScreenResolution()));
            LogProvider.Log.Info(string.Format("Display setting multiplication: {0:F6}", Utils.GetCurrentDpi()));
            // The license service is resolved and queried outside the try, so an exception here
            // escapes the handler below. It is a container singleton, so this is the same instance
            // other consumers see.
            var lifecycle = ServiceLocator.Current.GetInstance<ILicenseService>();
            var isValid = lifecycle.HasValidLicense();

            try
            {
                m_applicationLifecycleManager = new AnalysisViewModel();
                // Shell holds what CreateShell returned. If it is not a MainWindow, the cast
                // throws, the catch below only logs it, and no window is shown.
                var window = (MainWindow)Shell;
                window.DataContext = m_applicationLifecycleManager;
                window.RegisterItem.Command = m_applicationLifecycleManager.GetRegistrationCommand();
                window.ContactItem.Command = m_applicationLifecycleManager.GetSupportCommand();
                // Setting Topmost before Show and clearing it right after brings the window in
                // front of others as it opens, without pinning it there.
                window.Topmost = true;
                window.Show();
                window.Topmost = false;

                // Raises the notification when the license is invalid, a trial, or not activated,
                // or when it is activated with a started trial. The terms short-circuit, so later
                // license queries are skipped once one holds; a valid, activated, non-trial
                // license with no started trial skips the notification.
                if (!isValid
                    || lifecycle.IsTrial
                    || (lifecycle.IsActivated() && lifecycle.HasTrialStarted())
                    || (!lifecycle.IsActivated()))
                {
                    var confirmation = new AlertNotification(false);

                    m_applicationLifecycleManager.RegistrationNotificationRequest.Raise(confirmation);
                    m_applicationLifecycleManager.RaiseLicenseTextChanged();
                }

                // Shutdown is requested only after the registration notification has been raised,
                // so an unactivated copy still reaches the prompt.
                if (!lifecycle.IsActivated())
                {
                    System.Windows.Application.Current.Shutdown();
                }

                m_applicationLifecycleManager.IsUpgradable = lifecycle.IsUpgradable;
            }
            catch (Exception ex)
            {
                // Failures after the license check are logged with the exception and not rethrown,
                // so startup carries on.
                LogProvider.Log.Error(this, ex.Message, ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void ConfigureContainer()
        {
            // The base registers Prism's own services first; the application registrations then go
            // into that same container.
            base.ConfigureContainer();
            ContainerConfiguration.RegisterServices(Container);
            ContainerConfiguration.RegisterViews(Container);
        }
    }

    /// <summary>
    /// The registrations of Bootstrapper.ConfigureContainer. They stand apart from the bootstrapper,
    /// a Prism type built on WPF, so that the services and view models can be registered where WPF
    /// does not run; the views (WPF types) are registered in RegisterViews.
    /// </summary>
    internal static class ContainerConfiguration
    {
        /// <summary>
        /// Registrations with ContainerControlledLifetimeManager give one shared instance per
        /// container. Those without a lifetime manager use Unity's default, which is a new instance
        /// on each resolve.
        /// </summary>
        internal static void RegisterServices(global::Unity.IUnityContainer Container)
        {
            Container.RegisterType<ILicenseService, LicenseChecker>(
                    new ContainerControlledLifetimeManager());

            Container.RegisterType<IWindowController, WindowController>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IReportModel, PlayerLeaksViewModel>(new ContainerControlledLifetimeManager());
            // Repositories are named registrations keyed by the SelvoLioType name.
            // They must be resolved with that name because no unnamed default is registered.
            Container.RegisterType<ISelvoLio, HM2Repository>(SelvoLioType.HM2.ToString());
            Container.RegisterType<ISelvoLio, DHRepository>(SelvoLioType.DH.ToString());
            Container.RegisterType<ISelvoLio, DH2Repository>(SelvoLioType.DH_20_3.ToString());
            Container.RegisterType<ISelvoLio, PT4Repository>(SelvoLioType.PT4.ToString());
            Container.RegisterType<ISelvoLio, HM3Repository>(SelvoLioType.HM3.ToString());
            Container.RegisterType<ISettingsStore, SettingsStore>(new ContainerControlledLifetimeManager());
            Container.RegisterType<ISettingsRepository, ProtoFileStorage>(new ContainerControlledLifetimeManager());
            // Transient: each resolve of ILeakAnalyzer yields its own analyzer, unlike the shared
            // hand filters and stat table next to it.
            Container.RegisterType<ILeakAnalyzer, LeakAnalyzer>();
            Container.RegisterType<IDateHandFilter, HandFilter>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IStakeHandFilter, StakeRule>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IStatLeakFinder, StatTable>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IStakeCatalog, StakeQuery>();
            Container.RegisterType<IStatsProvider, StatsProvider>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IOverallAnalysisModel, OverallAnalysisModel>();
            Container.RegisterType<IGeneralStatsModel, GeneralStatsModel>();
            Container.RegisterType<IPositionalStatsModel, PositionalStatsModel>();
            Container.RegisterType<IReportExporter, DiagnosticsArchiver>();
            Container.RegisterType<IMailSender, ReportMailer>();
            Container.RegisterType<IPositionStatsProvider, TableLayoutProvider>();
            Container.RegisterType<IEquitySolver, EquityCalculator>();
            // Parser factories reuse the repository keys, so one SelvoLioType name picks both a
            // repository and a parser factory. DH, DH_20_3 and HM2 map to
            // HandHistoryParserFactoryImpl; PT4 and HM3 map to PT4HandHistoryParserFactory.
            Container.RegisterType<IHandHistoryParserFactory, HandHistoryParserFactoryImpl>(SelvoLioType.DH.ToString());
            Container.RegisterType<IHandHistoryParserFactory, HandHistoryParserFactoryImpl>(SelvoLioType.DH_20_3.ToString());
            Container.RegisterType<IHandHistoryParserFactory, HandHistoryParserFactoryImpl>(SelvoLioType.HM2.ToString());
            Container.RegisterType<IHandHistoryParserFactory, PT4HandHistoryParserFactory>(SelvoLioType.PT4.ToString());
            Container.RegisterType<IHandHistoryParserFactory, PT4HandHistoryParserFactory>(SelvoLioType.HM3.ToString());
            Container.RegisterType<IHandHistoryToIPokerConverter, HandHistoryToIPokerConverter>();

            // View models are transient, so each resolve starts from fresh state.
            Container.RegisterType<IRunAnalysisViewModel, RunAnalysisViewModel>();
            Container.RegisterType<IAnalysisFilterViewModel, AnalysisFilterViewModel>();
            Container.RegisterType<IReplayerViewModel, ReplayerViewModel>();
            Container.RegisterType<ISettingsViewModel, SettingsViewModel>();
            Container.RegisterType<IShowMessageViewModel, MessageDialogViewModel>();
            Container.RegisterType<IRegistrationViewModel, RegistrationViewModel>();
            Container.RegisterType<ILibraryViewModel, LibraryViewModel>();
            Container.RegisterType<IUpdateViewModel, UpdateViewModel>();
            Container.RegisterType<ISupportViewModel, SupportViewModel>();
        }

        /// <summary>
        /// Each view is a named IViewModelContainer keyed by its view model interface name without
        /// the leading I. For example, IShowMessageViewModel gives "ShowMessageViewModel" even
        /// though the class is MessageDialogViewModel. Renaming an interface leaves these strings
        /// unchanged.
        /// </summary>
        internal static void RegisterViews(global::Unity.IUnityContainer Container)
        {
            Container.RegisterType<IViewModelContainer, RunAnalysisView>("RunAnalysisViewModel");
            Container.RegisterType<IViewModelContainer, AnalysisFilterView>("AnalysisFilterViewModel");
            Container.RegisterType<IViewModelContainer, ReplayerView>("ReplayerViewModel");
            Container.RegisterType<IViewModelContainer, SettingsView>("SettingsViewModel");
            Container.RegisterType<IViewModelContainer, ShowMessageView>("ShowMessageViewModel");
            Container.RegisterType<IViewModelContainer, RegistrationView>("RegistrationViewModel");
            Container.RegisterType<IViewModelContainer, Views.VideoPlayer>("VideoPlayerViewModel");
            Container.RegisterType<IViewModelContainer, LibraryView>("LibraryViewModel");
            Container.RegisterType<IViewModelContainer, UpdateView>("UpdateViewModel");
            Container.RegisterType<IViewModelContainer, SupportView>("SupportViewModel");
            Container.RegisterType<IVideoPlayerViewModel, VideoPlayerViewModel>();
            Container.RegisterType<IHudRenderer, ReplayerDiagramBuilder>();
        }
    }
}
