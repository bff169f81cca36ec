namespace SelvoLio.DH
{
    using System;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// The DH store as a whole: its current player (the file currentplayer.txt in the DH folder,
    /// one line "name|site id") and its hand history texts.
    /// </summary>
    public class DHManager
    {
        private static readonly DHManager instance = new DHManager();

        public static DHManager Get => instance;

        /// <summary>
        /// The current player's name and site id; an empty name when the file is missing.
        /// </summary>
        public Tuple<string, short?> CurrentPlayerInfo()
        {
            string file = Path.Combine(LBLocations.DHPath(), "currentplayer.txt");
            string line = File.Exists(file) ? File.ReadLines(file).FirstOrDefault() : null;
            if (string.IsNullOrEmpty(line))
                return Tuple.Create(string.Empty, (short?)null);
            int separator = line.LastIndexOf('|');
            if (separator < 0)
                return Tuple.Create(line.Trim(), (short?)null);
            return Tuple.Create(line.Substring(0, separator), (short?)short.Parse(line.Substring(separator + 1)));
        }

        /// <summary>
        /// The text of a hand, or null when the store has none.
        /// </summary>
        public string GetHandHistoryText(int pokerSiteId, long gameNumber)
        {
            string file = Path.Combine(LBLocations.DHHandHistoriesPath(), pokerSiteId.ToString(), gameNumber + ".txt");
            return File.Exists(file) ? File.ReadAllText(file) : null;
        }

        public void ForceRebuild()
        {
            DHIndex.Get.Rebuild();
        }
    }
}
