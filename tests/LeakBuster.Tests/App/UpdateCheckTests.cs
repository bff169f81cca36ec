using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using UpdateConfiguration;
using UpdateServer;
using Updating;
using Xunit;

namespace LeakBuster.Tests.App
{
    public class UpdateCheckTests
    {
        private const string AppId = "3f6c1a52-8d2e-4b7a-9c41-5e0d7b2a9f13";
        private static readonly string Program = typeof(AppUpdater).Assembly.Location;

        private static UpdateServerStandIn ServerOffering(string version, byte[] package)
        {
            var server = new UpdateServerStandIn();
            server.Serve("package.zip", package);
            server.Serve("appinfo.xml", Encoding.UTF8.GetBytes(
                $"<Applications><ApplicationInfo Guid=\"{AppId}\"><Version Version=\"{version}\"><ReleaseNotes>fixes</ReleaseNotes>" +
                $"<Url>package.zip</Url><Hash>{Convert.ToHexString(SHA256.HashData(package))}</Hash></Version>" +
                $"<Versions><Version Version=\"{version}\"><ReleaseNotes>fixes</ReleaseNotes></Version></Versions></ApplicationInfo></Applications>"));
            return server;
        }

        private static byte[] Package()
        {
            var stream = new MemoryStream();
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
            using (var writer = new StreamWriter(zip.CreateEntry("Updater.exe").Open()))
                writer.Write("new");
            return stream.ToArray();
        }

        [Fact]
        public async System.Threading.Tasks.Task NewerVersionIsOfferedDownloadedAndUnpacked()
        {
            using var server = ServerOffering("99.0.0.0", Package());
            var options = new UpdateOptions { AppInfoUrl = server.BaseUrl + "appinfo.xml", DownloadDirectory = Directory.CreateTempSubdirectory().FullName };
            using var updater = new AppUpdater(options);

            await updater.InitializeAsync(null, null);
            var info = updater.GetApplicationInfo(AppId, Program, out var available);
            Assert.True(available);
            Assert.Equal("fixes", info.VersionsSinceLastUpdate.Single().ReleaseNotes);

            await updater.UpdateAsync(null, null);
            Assert.True(updater.ValidateTargetFile(AppId, Program));
            var folder = await updater.InstallUpdaterAsync(AppId, Program, true);
            Assert.True(File.Exists(Path.Combine(folder.FullName, "Updater.exe")));
        }

        [Fact]
        public async System.Threading.Tasks.Task SameVersionIsNotOffered()
        {
            using var server = ServerOffering(AssemblyName.GetAssemblyName(Program).Version.ToString(), Package());
            using var updater = new AppUpdater(new UpdateOptions { AppInfoUrl = server.BaseUrl + "appinfo.xml" });

            await updater.InitializeAsync(null, null);
            updater.GetApplicationInfo(AppId, Program, out var available);

            Assert.False(available);
        }

        [Fact]
        public void UpdateWindowShowsNotesWhenAVersionHasNone()
        {
            var viewModel = new Updates.UpdateViewModel();
            viewModel.Configure(new LeakBuster.Updater.Core.ApplicationInfo
            {
                VersionsSinceLastUpdate = new[]
                {
                    new LeakBuster.Updater.Core.VersionInfo { Version = "2.1.0.0" },
                    new LeakBuster.Updater.Core.VersionInfo { Version = "2.0.0.0", ReleaseNotes = "fixes &amp; speed" },
                },
            });

            Assert.Equal("2.1.0.0", viewModel.Notes.Single().Version);
            Assert.Equal(Environment.NewLine + "fixes & speed", viewModel.Notes.Single().Notes);
        }
    }
}
