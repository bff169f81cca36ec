namespace SelvoLio.DH
{
    using System;
    using System.IO;

    /// <summary>
    /// Where the DH and DH2 trackers keep their data. The folder is the per-user application data
    /// folder unless the environment variable LEAKBUSTER_DH_PATH (DH) or LEAKBUSTER_DH2_DB (DH2
    /// database file) points elsewhere.
    /// </summary>
    public static class LBLocations
    {
        public static string DHPath()
        {
            return Environment.GetEnvironmentVariable("LEAKBUSTER_DH_PATH")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DH");
        }

        /// <summary>
        /// Each player's .pstat files lie in a folder named after the player id under this one.
        /// </summary>
        public static string DHPlayersPath()
        {
            return Path.Combine(DHPath(), "Players");
        }

        /// <summary>
        /// Hand history texts lie under this folder as &lt;site id&gt;/&lt;game number&gt;.txt.
        /// </summary>
        public static string DHHandHistoriesPath()
        {
            return Path.Combine(DHPath(), "HandHistories");
        }

        public static string DH2DatabasePath()
        {
            return Environment.GetEnvironmentVariable("LEAKBUSTER_DH2_DB")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DH2", "dh2.db");
        }
    }
}
