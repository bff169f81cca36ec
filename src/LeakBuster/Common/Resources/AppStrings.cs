namespace LeakBuster.Common.Resources
{
    /// <summary>
    /// Program texts read as properties.
    /// </summary>
    public static class AppStrings
    {
        public static string App_Exception
        {
            get { return CommonResourceManager.Instance.GetResourceString("App_Exception"); }
        }
    }
}
