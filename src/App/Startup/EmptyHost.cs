namespace App.Startup
{
    /// <summary>
    /// The start-up host the notifications and requests call before they build; it has nothing to
    /// set up (it is empty), so Initialize does nothing and may be called any number of times.
    /// </summary>
    public static class EmptyHost
    {
        public static void Initialize()
        {
        }
    }
}
