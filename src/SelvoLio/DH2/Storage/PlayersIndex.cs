namespace SelvoLio.DH2.Storage
{
    using System.Collections.Generic;

    public class PlayersIndex
    {
        public Dictionary<string, Player> Players { get; } = new Dictionary<string, Player>();

        public Dictionary<string, List<string>> PlayerNameToPlayers { get; } = new Dictionary<string, List<string>>();
    }
}
