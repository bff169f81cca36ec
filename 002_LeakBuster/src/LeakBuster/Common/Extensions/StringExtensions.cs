using System;

namespace LeakBuster.Common.Extensions
{
    /// <summary>
    /// String helpers.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// A video link is an absolute web address (the video player opens it); any other link names
        /// a study module.
        /// </summary>
        public static bool IsVideoLink(this string link)
        {
            Uri uri;
            return Uri.TryCreate(link, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        public static string Reverse(string text)
        {
            var characters = text.ToCharArray();
            Array.Reverse(characters);
            return new string(characters);
        }
    }
}
