/*
 * Holds one process-wide instance, built eagerly by the static field initializer, carrying
 * dictionaries of players and of per-player feature lists plus a settable current-player key.
 */
namespace SelvoLio.DH2
{
    using System.Collections.Generic;

    internal class JS
    {
        private static readonly JS instance = new JS();

        public static JS Instance => instance;

        public Dictionary<string, Storage.Player> Players { get; private set; }

        public Dictionary<string, List<string>> AllPlayerFeatures { get; private set; }

        public string CurrentPlayer { get; set; }

        private JS()
        {
            this.Players = new Dictionary<string, Storage.Player>();
            this.AllPlayerFeatures = new Dictionary<string, List<string>>();
        }
    }
}
