using System.Collections.Generic;

// The player map PlayerDatabaseRepository fills from the tracker's players and aliases tables, the
// shared instance it reads, and the player row it holds.
namespace SelvoLio.Players
{
    /// <summary>Players by id, alias lists by player name, and the current player.</summary>
    internal class PlayerMap
    {
        private readonly Dictionary<string, List<string>> aliases = new Dictionary<string, List<string>>();

        public Dictionary<int, PlayerRecord> Players { get; } = new Dictionary<int, PlayerRecord>();

        public string CurrentPlayer { get; set; }

        public Dictionary<string, List<string>> GetAliases()
        {
            return aliases;
        }
    }

    /// <summary>Holds the one player map the program shares.</summary>
    internal static class SharedPlayerMap
    {
        private static readonly PlayerMap map = new PlayerMap();

        public static PlayerMap Get()
        {
            return map;
        }
    }

    /// <summary>One player row: id, name, site and two counts that are never negative once loaded.</summary>
    internal class PlayerRecord
    {
        private int id;
        private string name;
        private int siteId;
        private int firstCount;
        private int secondCount;

        public int GetId() { return id; }
        public void SetId(int value) { id = value; }
        public void SetName(string value) { name = value; }
        public void SetSiteId(int value) { siteId = value; }
        public int GetFirstCount() { return firstCount; }
        public void SetFirstCount(int value) { firstCount = value; }
        public int GetSecondCount() { return secondCount; }
        public void SetSecondCount(int value) { secondCount = value; }
    }
}
