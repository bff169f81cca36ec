namespace SelvoLio.DH2.Stats.Utils
{
    public static class DHStatUtils
    {
        /// <summary>
        /// Fresh copies of every DH2 stat.
        /// </summary>
        public static DHBaseStat[] GetDHStats() => DH2Stats.GetStats();
    }
}
