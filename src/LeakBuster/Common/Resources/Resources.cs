namespace LeakBuster.Common.Resources
{
    /// <summary>
    /// Program texts named in code.
    /// </summary>
    public static class Resources
    {
        public const string UnknownReportType = "Unknown report type.";
    }
}
