namespace SelvoLio.HM2
{
    /// <summary>
    /// Keys of the HM2 settings table.
    /// </summary>
    public static class DatabaseSetting
    {
        public const string CurrentPlayer = "CurrentPlayer";
        public const string BackupFolder = "BackupFolder";
    }
}
