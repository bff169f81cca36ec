using System.Collections.Generic;
using SelvoLio;
using zmtPOha8qXxV3mSrD2W;

// The player map PlayerDatabaseRepository fills from the tracker's players and aliases tables, and
// the shared instance and paths it reads; the names are the ones the repository calls.
namespace CpjvNZafk9P7b0LbyNl
{
    /// <summary>Players by id, alias lists by player name, and the current player.</summary>
    internal class u0FYdYzbcmkWIVW1Ax
    {
        private readonly Dictionary<string, List<string>> aliases = new Dictionary<string, List<string>>();

        public Dictionary<int, m8IoYfaap8vyn6FZ5OT> Players { get; } = new Dictionary<int, m8IoYfaap8vyn6FZ5OT>();

        public string CurrentPlayer { get; set; }

        public Dictionary<string, List<string>> Pr1S0T98g3X()
        {
            return aliases;
        }
    }
}

namespace jQjRsua6Sr73RMZi2qM
{
    /// <summary>Holds the one player map the program shares.</summary>
    internal static class gcfxliaL68xTlZWZXTl
    {
        private static readonly CpjvNZafk9P7b0LbyNl.u0FYdYzbcmkWIVW1Ax map = new CpjvNZafk9P7b0LbyNl.u0FYdYzbcmkWIVW1Ax();

        public static CpjvNZafk9P7b0LbyNl.u0FYdYzbcmkWIVW1Ax HfP95FMZy9X()
        {
            return map;
        }
    }
}

namespace mWxRYoal6QXyQNl3GLY
{
    /// <summary>The player database file and the data folder, from AppDataPaths.</summary>
    internal static class akMvmMa7aEKvU8cldxg
    {
        public static string d5n95VEISwc()
        {
            return AppDataPaths.GetDataPath();
        }

        public static string XGb95bVyXwp()
        {
            return AppDataPaths.GetAppDataFolder();
        }
    }
}

namespace zmtPOha8qXxV3mSrD2W
{
    /// <summary>One player row: id, name, site and two counts that are never negative once loaded.</summary>
    internal class m8IoYfaap8vyn6FZ5OT
    {
        private int id;
        private string name;
        private int siteId;
        private int firstCount;
        private int secondCount;

        public int wrx9kjMtY8j() { return id; }
        public void h0K9krZ8tvG(int value) { id = value; }
        public void F2A9kWNaGi6(string value) { name = value; }
        public void m709knZBlhP(int value) { siteId = value; }
        public int kng9kAeqXR3() { return firstCount; }
        public void KiN9kCRvD0D(int value) { firstCount = value; }
        public int S6u9kNtdYND() { return secondCount; }
        public void UiG9k4sjvPS(int value) { secondCount = value; }
    }
}
