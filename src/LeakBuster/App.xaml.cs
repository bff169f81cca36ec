using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

using LeakBuster.Common.Resources;
using Microsoft.Practices.ServiceLocation;
using Unosquare.FFME;

namespace LeakBuster
{
    using AnalysisShell;
    using LeakBuster.Common.Log;
    using LeakBuster.Updater.Core;
    using PlayerReports;
    using SettingsStorage;
    using UpdateConfiguration;
    using Updating;

    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application, ISingleInstanceApp
    {
        /// <summary>
        /// Gets the current application version.
        /// </summary>
        public static Version Version { get; private set; }

        private static bool _isUpdateAvailable;
        private static ApplicationInfo _applicationInfo;

        /// <summary>
        /// Gets the main window view model.
        /// </summary>
        /// <returns></returns>
        internal static AnalysisViewModel GetMainViewModel()
        {
            // Returns null before the main window exists, or when its DataContext is not an
            // AnalysisViewModel.
            if (Current.MainWindow == null)
            {
                return null;
            }

            var view = Current.MainWindow;
            return view?.DataContext as AnalysisViewModel;
        }

        /// <summary>
        /// This is implementation of ISingleInstanceApp. It will get invoked by the Framework when the user launches the application while the app is already running.
        /// </summary>
        /// <param name="args">Specifies the args passed to the application.</param>
        /// <returns></returns>
        public bool SignalExternalCommandLineArgs(IList<string> args)
        {
            // The arguments are ignored. Returns false while no main window exists yet.
            if (this.MainWindow == null)
            {
                return false;
            }

            // A minimized window is restored instead of activated.
            if (this.MainWindow.WindowState == WindowState.Minimized)
            {
                this.MainWindow.WindowState = WindowState.Normal;
            }
            else
            {
                this.MainWindow.Activate();
            }

            return true;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Application.Startup" /> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.StartupEventArgs" /> that contains the event data.</param>
        protected override void OnStartup(StartupEventArgs e)
        {
            ResourceRegistrator.Initialization();

            this.HandleStartup();

            base.OnStartup(e);

            var bootstrapper = new Bootstrapper();
            bootstrapper.Run();
        }

        /// <summary>
        /// Handles the application startup (i.e variable initialization, gathering startup info.)
        /// </summary>
        private void HandleStartup()
        {
            // Subscribed first so that faults in the rest of startup reach the error dialog.
            AppDomain.CurrentDomain.UnhandledException += HandleDomainException;
            DispatcherUnhandledException += HandleDispatcherException;
            Version = Assembly.GetExecutingAssembly().GetName().Version;

            LogProvider.Log.Info($"{nameof(LeakBuster)} (v{Version}) starting up.");
            LogProvider.Log.Info($"Operating system version: {Environment.OSVersion}");
            LogProvider.Log.Info($"Current application culture: {Thread.CurrentThread.CurrentCulture}");
            LogProvider.Log.Info($"Current application UI culture: {Thread.CurrentThread.CurrentUICulture}");
            LogProvider.Log.Info($"Application directory: {Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)}");

            // WPF seals this preference once it is read, so it must be set before any TextBox is
            // created.
            FrameworkCompatibilityPreferences.KeepTextBoxDisplaySynchronizedWithTextProperty = false;

            Localization.ConfigStore.LoadTranslations();

            InitMediaElement();
       
            // CheckUpdate is async void and is started before the bootstrapper runs, so it may
            // finish before or after the main window exists.
            if (IsAutomaticUpdatingEnabled())
            {
                CheckUpdate();
            }
        }

        /// <summary>
        /// Handles the application dispatcher exceptions.
        /// </summary>
        /// <param name="sender">The instance containing the event data.</param>
        /// <param name="e">The <see cref="DispatcherUnhandledExceptionEventArgs"/> instance containing the event data.</param>
        private void HandleDispatcherException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            LogProvider.Log.Error(AppStrings.App_Exception, e.Exception);
            ShowUnhandledException(e.Exception);
            // Marking the exception handled stops WPF's default crash, and the application then
            // shuts down explicitly.
            e.Handled = true;
            Current.Shutdown();
        }

        /// <summary>
        /// Handles the application domain exceptions.
        /// </summary>
        /// <param name="sender">The instance containing the event data.</param>
        /// <param name="e">The <see cref="System.UnhandledExceptionEventArgs"/> instance containing the event data.</param>
        private void HandleDomainException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception, so ex can be null here.
            var ex = e.ExceptionObject as Exception;
            this.ShowUnhandledException(ex);
            Current.Shutdown();
        }

        /// <summary>
        /// Shows the unhandled exception message and error window.
        /// </summary>
        /// <param name="e">The <see cref="Exception"/> instance containing the event data.</param>
        private void ShowUnhandledException(Exception e)
        {
            ErrorReporting.ErrorDialog.Show(
                CommonResourceManager.Instance.GetResourceString(LangKeys.InternalErrorMessage),
                e);
        }

        /// <summary>
        /// Handles the Application.Exit event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.ExitEventArgs"/> instance containing the event data.</param>
        private void AppExit(object sender, ExitEventArgs e)
        {
            // A failed reset is logged and does not stop the exit, so the final log line is still
            // written.
            try
            {
                var reportModel = ServiceLocator.Current.GetInstance<IReportModel>();
                reportModel.Reset();
            }
            catch (Exception ex)
            {
                LogProvider.Log.Error(this, "Unable to dispose the DebugView service.", ex);
            }

            LogProvider.Log.Info("LeakBuster exiting.");
        }

        /// <summary>
        /// Gets whether an application update is available.
        /// </summary>
        internal static bool IsUpdateAvailable()
        {
            return _isUpdateAvailable;
        }

        /// <summary>
        /// Sets whether an application update is available.
        /// </summary>
        internal static void SetUpdateAvailable(bool value)
        {
            _isUpdateAvailable = value;
        }

        /// <summary>
        /// Gets the application update info.
        /// </summary>
        internal static ApplicationInfo GetApplicationInfo()
        {
            return _applicationInfo;
        }

        /// <summary>
        /// Sets the application update info.
        /// </summary>
        internal static void SetApplicationInfo(ApplicationInfo value)
        {
            _applicationInfo = value;
        }

        /// <summary>
        /// Sets the properties needed for better video player controls.
        /// </summary>
        private void InitMediaElement()
        {
            // The FFmpeg folder is chosen by process bitness, because native libraries must match
            // it. The path is relative to the working directory.
            if (Environment.Is64BitProcess) Library.FFmpegDirectory = @".\FFmpeg\win-x64";
            else Library.FFmpegDirectory = @".\FFmpeg\win-x86";

            Library.FFmpegLoadModeFlags = FFmpeg.AutoGen.FFmpegLoadMode.FullFeatures;
            Library.EnableWpfMultiThreadedVideo = false;
    }

        /// <summary>
        /// Checks if an update is available and notifies the main view model about it.
        /// </summary>
        private async void CheckUpdate()
        {
            try
            {
                // Every failure is caught and logged here, because an async void method would
                // otherwise pass it to the unhandled-exception handlers.
                using (var updater = new AppUpdater(new UpdateOptions()))
                {
                    await updater.InitializeAsync(null, null);
                    bool isUpdateAvailable;
                    var applicationInfo = updater.GetApplicationInfo(ProgramInfo.AssemblyGuid, Assembly.GetExecutingAssembly().Location, out isUpdateAvailable);
                    // The flag is stored even when no main view model is reachable yet, so it can
                    // still be read later through IsUpdateAvailable.
                    SetUpdateAvailable(isUpdateAvailable);
                    if (IsUpdateAvailable())
                    {
                        // The application info is stored only when an update exists, so
                        // GetApplicationInfo can return null.
                        SetApplicationInfo(applicationInfo);
                        // This is null if the main window is not created yet. In that case the
                        // notification is skipped and only the stored flag and info remain.
                        var mainViewModel = Current.MainWindow?.DataContext as AnalysisViewModel;
                        mainViewModel?.ShowUpdateNotification();
                    }
                }
            }
            catch (Exception e)
            {
                LogProvider.Log.Error(this, "Unable to check for application update.", e);
            }
        }

        private bool IsAutomaticUpdatingEnabled()
        {
            // Settings are loaded synchronously during startup to decide whether to check for
            // updates.
            var userState = new SettingsStore().Load();
            return userState.AutomaticUpdatingEnabled;
        }
    }
}
