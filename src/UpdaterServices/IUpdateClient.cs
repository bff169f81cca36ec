/*
 * Updater client contract that checks whether an application version is registered, resolves its
 * ApplicationInfo, downloads it to a directory, and verifies and installs, optionally against a
 * certificate. Status, download progress, completion and failure arrive through events. IsBusy and
 * GetCurrentOperation report the work in progress, and the client is disposable.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using LeakBuster.Updater.Core;

namespace UpdaterServices
{
    internal interface IUpdateClient : IDisposable
    {
        bool IsRegistered(string applicationId, string version);

        ApplicationInfo ResolveApplication(string applicationId, string version, out bool found);

        Task<DirectoryInfo> DownloadToDirectoryAsync(string applicationId, string directory, bool overwrite);

        Task VerifyAndInstallAsync(string path = null, X509Certificate2 certificate = null);

        bool IsBusy();

        event EventHandler<ProgressEventArgs> StatusChanged;

        event EventHandler<DownloadProgressEventArgs> DownloadProgress;

        event EventHandler<StatusEventArgs> Completed;

        event EventHandler<StatusEventArgs> Failed;

        Operation GetCurrentOperation();
    }
}
