using System;
using System.IO;

namespace LeakBuster.Common.Extensions
{
    /// <summary>
    /// String helpers.
    /// </summary>
    public static class StringExtensions
    {
        private static readonly string[] VideoExtensions = { ".mp4", ".m4v", ".mov", ".webm", ".mkv", ".avi", ".wmv", ".flv", ".mpg", ".mpeg", ".ts", ".m3u8", ".mpd" };

        /// <summary>
        /// A video link is an absolute web address of a video file or stream (the video player opens
        /// it); any other link (a web page, a study module) goes to the browser.
        /// </summary>
        public static bool IsVideoLink(this string link)
        {
            Uri uri;
            return Uri.TryCreate(link, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                && Array.IndexOf(VideoExtensions, Path.GetExtension(uri.AbsolutePath).ToLowerInvariant()) >= 0;
        }

        public static string Reverse(string text)
        {
            var characters = text.ToCharArray();
            Array.Reverse(characters);
            return new string(characters);
        }
    }
}
