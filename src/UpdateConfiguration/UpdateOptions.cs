using System;

namespace UpdateConfiguration
{
    /// <summary>
    /// Where the updater looks for updates. The address is a setting read from the environment
    /// (LEAKBUSTER_UPDATE_URL); by default it points at an update server on this machine.
    /// </summary>
    internal class UpdateOptions
    {
        public string AppInfoUrl { get; set; } = Environment.GetEnvironmentVariable("LEAKBUSTER_UPDATE_URL") ?? "http://127.0.0.1:8086/appinfo.xml";

        public string DownloadDirectory { get; set; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "LeakBusterUpdate");
    }
}
