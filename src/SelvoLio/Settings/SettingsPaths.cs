namespace SelvoLio.Settings
{
    using System;
    using System.IO;

    internal static class SettingsPaths
    {
        /// <summary>
        /// The PT4 settings file: the environment variable LEAKBUSTER_PT4_CONFIG, else PT4/settings.cfg
        /// in the per-user application data folder.
        /// </summary>
        public static string GetConfigFilePath()
        {
            return Environment.GetEnvironmentVariable("LEAKBUSTER_PT4_CONFIG")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PT4", "settings.cfg");
        }
    }
}
