/*
 * Drives the application update window: Configure takes an ApplicationInfo, builds one merged
 * release note from the versions since the last update, and creates the cancel and update
 * commands. Running the update command sets IsBusy, which disables both commands, and creates an
 * AppUpdater. Its extract and download events feed StatusMessage and CurrentProgress while it
 * downloads, validates the running assembly as the target, and installs the updater. The updater
 * executable is then started and this application shuts down. Failures become localized status
 * messages, and IsBusy is cleared so the commands work again.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Windows;
using LeakBuster;
using LeakBuster.Common.Log;
using LeakBuster.Common.Resources;
using LeakBuster.Common.Wpf.Mvvm;
using LeakBuster.Updater.Core;
using LeakBuster.ViewModels;
using ReactiveUI;
using ReleaseNotes;
using UpdateConfiguration;
using Updating;

namespace Updates
{
  internal class UpdateViewModel : WindowViewModelBase<UpdateViewModel>, IUpdateViewModel
  {
    #region Fields

    private ApplicationInfo applicationInfo;
    private bool isBusy;
    private ObservableCollection<ReleaseNote> notes;
    private int currentProgress;
    private string statusMessage;
    private ReactiveCommand cancelCommand;
    private ReactiveCommand updateCommand;

    #endregion

    #region Constructors

    /// <summary>
    /// Nothing is set up here, so Configure must run before Version, Notes or the commands are
    /// used.
    /// </summary>
    public UpdateViewModel()
    {
    }

    #endregion

    #region Properties

    /// <summary>
    /// Throws if Configure was never called or received something other than an ApplicationInfo,
    /// because applicationInfo is then null.
    /// </summary>
    public string Version =>
      this.applicationInfo.Version.Version;

    public bool IsBusy
    {
      get { return this.isBusy; }
      set { this.RaiseAndSetIfChanged(ref this.isBusy, value); }
    }

    public ObservableCollection<ReleaseNote> Notes
    {
      get => this.notes;
      private set => this.RaiseAndSetIfChanged(ref this.notes, value);
    }

    public int CurrentProgress
    {
      get => this.currentProgress;
      private set => this.RaiseAndSetIfChanged(ref this.currentProgress, value);
    }

    public string StatusMessage
    {
      get => this.statusMessage;
      set => this.RaiseAndSetIfChanged(ref this.statusMessage, value);
    }

    #endregion

    #region Methods

    public override void Configure(object a)
    {
      // A non-ApplicationInfo argument yields null, which leaves Notes empty instead of failing.
      this.applicationInfo = a as ApplicationInfo;
      this.InitializeInternal();
      this.OnInitialized();
    }

    private void InitializeInternal()
    {
      this.InitializeCollections();

      this.InitializeCommands();
    }

    private void InitializeCommands()
    {
      // Maps IsBusy to its negation, so both commands are enabled only while no update is running.
      var anyCondition = this.WhenAny(vm => vm.IsBusy, x => !x.Value);
      this.CancelCommand = ReactiveCommand.Create(() =>
      {
        this.OnClosed();
      }, anyCondition);

      this.UpdateCommand = ReactiveCommand.Create(() =>
      {
        this.Update();
      }, anyCondition);
    }

    private void InitializeCollections()
    {
      this.Notes = new ObservableCollection<ReleaseNote>();
      if (this.applicationInfo == null ||
          this.applicationInfo.VersionsSinceLastUpdate == null)
        return;

      foreach (VersionInfo version in this.applicationInfo.VersionsSinceLastUpdate)
      {
        if (version == null)
          continue;

        ReleaseNote note = new ReleaseNote
        {
          Notes = HttpUtility.HtmlDecode(version.ReleaseNotes ?? string.Empty),
          Version = version.Version
        };
        this.Notes.Add(note);
      }

      // Merge all notes into the latest one
      ReleaseNote[] orderedNotes = this.Notes.OrderByDescending(x => x.Version).ToArray();
      // With no versions, or only null entries, nothing was added, so the result is null and Notes
      // stays empty.
      ReleaseNote resultNote = orderedNotes.FirstOrDefault();
      if (resultNote == null)
        return;

      // Every note's text is trimmed, and absent text was stored as empty above; entries
      // are joined by line breaks, and a single version stays just its own trimmed text.
      resultNote.Notes = string.Join(Environment.NewLine, orderedNotes.Select(x => x.Notes.Trim()));

      // resultNote is held by the ordered array, so it survives clearing the collection and
      // becomes the only entry.
      this.Notes.Clear();
      this.Notes.Add(resultNote);
    }

    private void Update()
    {
      LogProvider.Log.Info("Update begins");
      this.UpdateInternalAsync();
    }

    /// <summary>
    /// The method is async void, so the caller never awaits it and only the catch blocks here
    /// observe failures. The early return on failed validation has to clear IsBusy itself, because
    /// it skips the final reset.
    /// </summary>
    private async void UpdateInternalAsync()
    {
      this.IsBusy = true;
      UpdateOptions options = new UpdateOptions();

      try
      {
        using (AppUpdater manager = new AppUpdater(options))
        {
          manager.ExtractStatus += this.Manager_Status;
          manager.ExtractProgressChanged += this.Manager_ExtractProgressChanged;
          manager.DownloadProgressChanged += this.Manager_DownloadProgressChanged;
          // DownloadStatus shares the progress handler, so both download events rewrite the same
          // status text.
          manager.DownloadStatus += this.Manager_DownloadProgressChanged;

          await manager.UpdateAsync(null, null);

          // The running assembly's path and the program GUID identify what the downloaded package
          // is checked against and what the updater will replace.
          string fileName = Assembly.GetExecutingAssembly().Location;
          string appId = ProgramInfo.AssemblyGuid;
          if (!manager.ValidateTargetFile(appId, fileName))
          {
            this.StatusMessage = CommonResourceManager.Instance.GetResourceString("UpgradeUpdateValidateError");
            this.IsBusy = false;
            return;
          }

          DirectoryInfo updaterFolder = await manager.InstallUpdaterAsync(appId, fileName, true);
          this.StatusMessage = CommonResourceManager.Instance.GetResourceString("UpgradeUpdateRestarting");

          string updaterAppName = CommonResourceManager.Instance.GetResourceString("UpdateAppFileName");
          // The updater's executable name is read from resources and combined with the folder
          // returned by the install.
          string exeFileName = Path.Combine(updaterFolder.FullName, updaterAppName);
          this.StartApplication(exeFileName);
        }
      }
      catch (UpdateException x)
      {
        this.HandleUpdateFailed(x);
      }
      catch (FileNotFoundException)
      {
        // A missing file shows the generic update error and, unlike the last catch, is not logged.
        this.StatusMessage = CommonResourceManager.Instance.GetResourceString("UpgradeUpdateError");
      }
      catch (Exception x)
      {
        LogProvider.Log.Error(this, "Update failed", x);
        this.StatusMessage = CommonResourceManager.Instance.GetResourceString("GeneralUnknownError");
      }

      this.IsBusy = false;
    }

    /// <summary>
    /// The finally block shuts the application down even when the file does not exist or
    /// Process.Start throws, so a missing updater still ends the app without launching anything.
    /// </summary>
    private void StartApplication(string fileName)
    {
      // Clean up before start the binaries.
      SingleInstance<LeakBuster.App>.Cleanup();

      try
      {
        // Start the installed exe.
        if (File.Exists(fileName))
        {
          ProcessStartInfo processStartInfo = new ProcessStartInfo(fileName);
          Process process = new Process() { StartInfo = processStartInfo };
          process.Start();
        }
      }
      finally
      {
        // Shutdown the current process.
        Application.Current.Shutdown();
      }
    }

    #region Status

    private void HandleUpdateFailed(UpdateException x)
    {
      // The failure reason from the exception is turned into its localized text.
      this.StatusMessage = CommonResourceManager.Instance.GetEnumResource(x.FailedReason);
    }

    private void Manager_DownloadProgressChanged(object s, StatusEventArgs e)
    {
      // The localized format receives two values: the localized current download state and the
      // receive rate text.
      this.StatusMessage = string.Format(
        CommonResourceManager.Instance.GetResourceString("UpgradeDownloading"),
        CommonResourceManager.Instance.GetEnumResource(e.CurrentDownloadStatus),
        e.ReceivBytesPerSecondString);
    }

    private void Manager_ExtractProgressChanged(object s, ProgressEventArgs e)
    {
      // Extraction percentage drives the progress bar directly.
      this.CurrentProgress = e.ProgressPercentage;
    }

    private void Manager_Status(object s, FileExtractEventArgs e)
    {
      // Each new extract status resets the bar to zero, so every phase starts its progress from
      // empty.
      this.CurrentProgress = 0;
      this.StatusMessage = CommonResourceManager.Instance.GetEnumResource(e.Status);
    }

    #endregion

    #endregion

    #region Commands

    /// <summary>
    /// CancelCommand and UpdateCommand are assigned only in InitializeCommands and stay null until
    /// Configure runs.
    /// </summary>
    public ReactiveCommand CancelCommand
    {
      get => this.cancelCommand;
      private set => this.cancelCommand = value;
    }

    public ReactiveCommand UpdateCommand
    {
      get => this.updateCommand;
      private set => this.updateCommand = value;
    }

    #endregion
  }
}
