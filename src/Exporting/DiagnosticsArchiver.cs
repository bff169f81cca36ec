using System;
using System.IO;
using System.IO.Compression;

namespace Exporting
{
    /// <summary>
    /// Packs the log files and the settings file into one zip archive in memory, for the support
    /// mail.
    /// </summary>
    internal class DiagnosticsArchiver : IReportExporter
    {
        public string LogsDirectory { get; set; } = LeakBuster.Common.Log.LogProvider.LogFolder;

        public string SettingsFile { get; set; } = StringLookup.StringTable.Lookup(17644);

        public MemoryStream ExportToStream()
        {
            var stream = new MemoryStream();
            using (var archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
            {
                if (Directory.Exists(LogsDirectory))
                {
                    foreach (var file in Directory.GetFiles(LogsDirectory))
                        AddFile(archive, file, "Logs/" + Path.GetFileName(file));
                }
                if (File.Exists(SettingsFile))
                    AddFile(archive, SettingsFile, "Settings/" + Path.GetFileName(SettingsFile));
            }
            stream.Position = 0;
            return stream;
        }

        private static void AddFile(ZipArchive archive, string path, string entryName)
        {
            // Log files may still be open for writing, so they are read with shared access.
            using (var source = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var target = archive.CreateEntry(entryName).Open())
            {
                source.CopyTo(target);
            }
        }
    }
}
