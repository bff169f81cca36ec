namespace SelvoLio.DH2
{
    using System.Collections.Generic;
    using SelvoLio.DH2.Storage;

    /// <summary>
    /// The players of the DH2 store (in SelvoLio.DH2, so that the namespace SelvoLio.Players does not
    /// hide it from the DH2 repository): "name|site" keys to players, and names to their keys. Read
    /// once; Reload reads the store again.
    /// </summary>
    public class Players
    {
        private static readonly Players instance = new Players();
        private PlayersIndex index;

        public static Players Instance => instance;

        public PlayersIndex Get()
        {
            return index ?? Reload();
        }

        public PlayersIndex Reload()
        {
            var result = new PlayersIndex();
            using (var connection = DH2Database.Open())
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "SELECT player_id, playername, pokersite_id FROM players";
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var player = new Player { Id = reader.GetInt32(0), Name = reader.GetString(1), PokerSiteId = (short)reader.GetInt32(2) };
                        string key = player.Name + "|" + player.PokerSiteId;
                        result.Players[key] = player;
                        if (!result.PlayerNameToPlayers.TryGetValue(player.Name, out var keys))
                            result.PlayerNameToPlayers[player.Name] = keys = new List<string>();
                        keys.Add(key);
                    }
                }
            }
            return index = result;
        }
    }
}
