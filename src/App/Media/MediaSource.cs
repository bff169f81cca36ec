/*
 * Holds a video URL with an optional fallback URL; both are fixed once a constructor runs and are
 * exposed read-only.
 */
namespace App.Media
{
    internal class MediaSource
    {
        private readonly string videoUrl = default;
        private readonly string fallbackUrl = default;
        /// <summary>
        /// With this constructor the fallback stays unset, so GetFallbackUrl returns null.
        /// </summary>
        public MediaSource(string videoUrl)
        {
            this.videoUrl = videoUrl;
        }

        public MediaSource(string videoUrl, string fallbackUrl)
        {
            this.videoUrl = videoUrl;
            this.fallbackUrl = fallbackUrl;
        }

        public string VideoUrl
        {
            get { return videoUrl; }
        }

        public string GetFallbackUrl()
        {
            return fallbackUrl;
        }

    }
}
