using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Xml.Serialization;
using ApplicationSearch;
using LeakBuster.Updater.Core;
using UpdateConfiguration;

namespace Updating
{
    /// <summary>
    /// Reads the application info from the update server named by UpdateOptions, tells whether a
    /// newer version exists, downloads its package, checks its hash and unpacks it.
    /// </summary>
    internal sealed class AppUpdater : IApplicationInfoSource, IDisposable
    {
        private readonly UpdateOptions options;
        private readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private List<ApplicationInfo> applications = new List<ApplicationInfo>();
        private readonly Dictionary<string, string> packages = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public AppUpdater(UpdateOptions options)
        {
            this.options = options;
        }

        public event EventHandler<FileExtractEventArgs> ExtractStatus;

        public event EventHandler<ProgressEventArgs> ExtractProgressChanged;

        public event EventHandler<StatusEventArgs> DownloadProgressChanged;

        public event EventHandler<StatusEventArgs> DownloadStatus;

        public async Task InitializeAsync(string path, X509Certificate2 certificate)
        {
            applications = (await FetchApplications(path ?? options.AppInfoUrl)).ToList();
        }

        public async Task<IEnumerable<ApplicationInfo>> FetchApplications(string source)
        {
            string xml;
            try
            {
                xml = await client.GetStringAsync(source);
            }
            catch (Exception e)
            {
                throw new UpdateException(UpdaterError.AppInfoLoadingFailed, e);
            }
            try
            {
                using (var reader = new StringReader(xml))
                {
                    return (List<ApplicationInfo>)new XmlSerializer(typeof(List<ApplicationInfo>), new XmlRootAttribute("Applications")).Deserialize(reader);
                }
            }
            catch (Exception e)
            {
                throw new UpdateException(UpdaterError.DeserializingFailed, e);
            }
        }

        /// <summary>
        /// Returns the application with the given id; isUpdateAvailable tells whether its newest
        /// version is newer than the version of the given file.
        /// </summary>
        public ApplicationInfo GetApplicationInfo(string applicationId, string fileName, out bool isUpdateAvailable)
        {
            var current = AssemblyName.GetAssemblyName(fileName).Version;
            var application = applications.FirstOrDefault(x => string.Equals(x.Guid, applicationId, StringComparison.OrdinalIgnoreCase));
            isUpdateAvailable = application?.Version != null && new Version(application.Version.Version) > current;
            if (application != null)
            {
                application.VersionsSinceLastUpdate = application.Versions.Where(x => new Version(x.Version) > current).ToList();
            }
            return application;
        }

        /// <summary>
        /// Downloads the package of the newest version of every application the server lists.
        /// </summary>
        public async Task UpdateAsync(string path, X509Certificate2 certificate)
        {
            if (applications.Count == 0)
            {
                await InitializeAsync(path, certificate);
            }
            Directory.CreateDirectory(options.DownloadDirectory);
            foreach (var application in applications.Where(x => x.Version?.Url != null))
            {
                DownloadStatus?.Invoke(this, new StatusEventArgs(OperationStatus.Getting, string.Empty));
                var target = Path.Combine(options.DownloadDirectory, application.Guid + ".zip");
                try
                {
                    var started = DateTime.UtcNow;
                    var bytes = await client.GetByteArrayAsync(new Uri(new Uri(path ?? options.AppInfoUrl), application.Version.Url));
                    File.WriteAllBytes(target, bytes);
                    var seconds = Math.Max((DateTime.UtcNow - started).TotalSeconds, 0.001);
                    DownloadProgressChanged?.Invoke(this, new StatusEventArgs(OperationStatus.Downloading, $"{bytes.Length / seconds / 1024:F0} KB/s"));
                }
                catch (Exception e)
                {
                    throw new UpdateException(UpdaterError.DownloadingFailed, e);
                }
                packages[application.Guid] = target;
            }
        }

        /// <summary>
        /// True when the package downloaded for the application matches the hash the server gave.
        /// </summary>
        public bool ValidateTargetFile(string applicationId, string fileName)
        {
            var application = applications.FirstOrDefault(x => string.Equals(x.Guid, applicationId, StringComparison.OrdinalIgnoreCase));
            if (application?.Version == null || !packages.TryGetValue(applicationId, out var package))
            {
                return false;
            }
            ExtractStatus?.Invoke(this, new FileExtractEventArgs(OperationStatus.Computing));
            using (var stream = File.OpenRead(package))
            {
                var hash = Convert.ToHexString(SHA256.HashData(stream));
                return string.Equals(hash, application.Version.Hash, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Unpacks the downloaded package into a folder beside it and returns that folder.
        /// </summary>
        public Task<DirectoryInfo> InstallUpdaterAsync(string applicationId, string fileName, bool overwrite)
        {
            return Task.Run(() =>
            {
                if (!packages.TryGetValue(applicationId, out var package))
                {
                    throw new FileNotFoundException("No package downloaded for " + applicationId);
                }
                var folder = new DirectoryInfo(Path.Combine(options.DownloadDirectory, applicationId));
                if (overwrite && folder.Exists)
                {
                    ExtractStatus?.Invoke(this, new FileExtractEventArgs(OperationStatus.Deleting));
                    folder.Delete(true);
                }
                ExtractStatus?.Invoke(this, new FileExtractEventArgs(OperationStatus.Unzipping));
                try
                {
                    ZipFile.ExtractToDirectory(package, folder.FullName, overwrite);
                }
                catch (Exception e)
                {
                    throw new UpdateException(UpdaterError.UnzippingFailed, e);
                }
                ExtractProgressChanged?.Invoke(this, new ProgressEventArgs(100));
                folder.Refresh();
                return folder;
            });
        }

        public void Dispose()
        {
            client.Dispose();
        }
    }
}
