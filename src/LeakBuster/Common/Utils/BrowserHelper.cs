using System.Diagnostics;

namespace LeakBuster.Common.Utils
{
    /// <summary>
    /// Opens a link in the user's default browser.
    /// </summary>
    public static class BrowserHelper
    {
        public static void OpenLinkInBrowser(string link)
        {
            Process.Start(new ProcessStartInfo(link) { UseShellExecute = true });
        }
    }
}
