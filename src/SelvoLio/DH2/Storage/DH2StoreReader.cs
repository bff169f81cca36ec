namespace SelvoLio.DH2.Storage
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using ProtoBuf;

    /// <summary>
    /// Reads the DH2 store: the current player, the players' hands (with their game types) and the
    /// hand history texts.
    /// </summary>
    public class DH2StoreReader
    {
        private static readonly DH2StoreReader instance = new DH2StoreReader();

        public static DH2StoreReader Instance => instance;

        /// <summary>
        /// The current player's name and site id; an empty name when none is set.
        /// </summary>
        public Tuple<string, short?> GetUserPropertyForCurrentPlayer()
        {
            using (var connection = DH2Database.Open())
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "SELECT playername, pokersite_id FROM currentplayer LIMIT 1";
                using (var reader = command.ExecuteReader())
                {
                    if (!reader.Read())
                        return Tuple.Create(string.Empty, (short?)null);
                    return Tuple.Create(reader.GetString(0), (short?)reader.GetInt32(1));
                }
            }
        }

        /// <summary>
        /// The text of a hand, or null when the store has none.
        /// </summary>
        public string GetHandText(int pokerSiteId, object gameNumber)
        {
            using (var connection = DH2Database.Open())
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "SELECT handhistory FROM handhistories WHERE pokersite_id = @site AND gamenumber = @game";
                command.Parameters.AddWithValue("@site", pokerSiteId);
                command.Parameters.AddWithValue("@game", Convert.ToString(gameNumber));
                return command.ExecuteScalar() as string;
            }
        }

        /// <summary>
        /// Reads the players again, so players added to the store since are found.
        /// </summary>
        public void WarmUp()
        {
            Players.Instance.Reload();
        }

        /// <summary>
        /// The hands of the given players, each with its game type.
        /// </summary>
        public List<DHPlayerHand> GetPlayerObject(IEnumerable<int> playerIds)
        {
            var result = new List<DHPlayerHand>();
            var ids = playerIds.ToList();
            if (ids.Count == 0)
                return result;
            using (var connection = DH2Database.Open())
            {
                var gameTypes = new Dictionary<int, Gametypes>();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT gametype FROM gametypes";
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var gameType = Serializer.Deserialize<Gametypes>(new MemoryStream((byte[])reader[0]));
                            gameTypes[gameType.GametypeId] = gameType;
                        }
                    }
                }
                foreach (int id in ids)
                {
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "SELECT hand FROM playerhands WHERE player_id = @id";
                        command.Parameters.AddWithValue("@id", id);
                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                var hand = Serializer.Deserialize<DHPlayerHand>(new MemoryStream((byte[])reader[0]));
                                hand.GameType = gameTypes.TryGetValue(hand.GametypeId, out var gameType) ? gameType : new Gametypes();
                                result.Add(hand);
                            }
                        }
                    }
                }
            }
            return result;
        }
    }
}
