/*
 * Region view names held as string constants; each value equals its constant name except one.
 */
namespace LeakBuster.Views
{
    public static class RegionViewNames
    {
        public const string RunAnalysisView = "RunAnalysisView";
        public const string AnalysisFilterView = "AnalysisFilterView";
        public const string ReplayerView = "ReplayerView";
        public const string SettingsView = "SettingsView";
        public const string ShowMessageView = "ShowMessageView";
        public const string RegistrationPopupView = "RegistrationPopupView";
        /// <summary>
        /// This value is "VideoPlayer", not "VideoPlayerView", so lookups by value must use that
        /// string.
        /// </summary>
        public const string VideoPlayerView = "VideoPlayer";
        public const string LibraryView = "LibraryView";
        public const string UpdateView = "UpdateView";
        public const string SupportView = "SupportView";
    }
}
