namespace LeakBuster.Common.Resources
{
    /// <summary>
    /// Resource keys named in code.
    /// </summary>
    public static class LangKeys
    {
        public const string InternalErrorMessage = "InternalErrorMessage";
    }
}
