namespace SelvoLio.DH
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Index of the players in the DH store, built from the first line of each player folder's
    /// newest .pstat file that DHRepository reads as a named player statistic (undecodable and
    /// blank lines are skipped): "name|site" keys to the player, and names to their keys.
    /// </summary>
    public class DHIndex
    {
        private static readonly Lazy<DHIndex> instance = new Lazy<DHIndex>(() => new DHIndex());

        public static DHIndex Get => instance.Value;

        public Dictionary<string, PStatFileInfo> Players { get; private set; } = new Dictionary<string, PStatFileInfo>();

        public Dictionary<string, List<string>> PlayerKeysByName { get; private set; } = new Dictionary<string, List<string>>();

        private DHIndex()
        {
            Rebuild();
        }

        public void Rebuild()
        {
            var players = new Dictionary<string, PStatFileInfo>();
            var keysByName = new Dictionary<string, List<string>>();
            string playersPath = LBLocations.DHPlayersPath();
            if (Directory.Exists(playersPath))
            {
                var repository = new DHRepository();
                foreach (string folder in Directory.GetDirectories(playersPath))
                {
                    if (!int.TryParse(Path.GetFileName(folder), out int playerId))
                        continue;
                    string file = Directory.GetFiles(folder, "*.pstat").OrderBy(x => x).LastOrDefault();
                    Playerstatistic stat = file == null ? null : repository.GetPlayerStatisticFromFile(file).FirstOrDefault(x => x.PlayerName != null);
                    if (stat == null)
                        continue;
                    string key = stat.PlayerName + "|" + stat.PokersiteId;
                    players[key] = new PStatFileInfo { PlayerId = playerId, PlayerName = stat.PlayerName, PokersiteId = stat.PokersiteId, YearMonth = Path.GetFileNameWithoutExtension(file) };
                    if (!keysByName.TryGetValue(stat.PlayerName, out var keys))
                        keysByName[stat.PlayerName] = keys = new List<string>();
                    keys.Add(key);
                }
            }
            Players = players;
            PlayerKeysByName = keysByName;
        }
    }
}
