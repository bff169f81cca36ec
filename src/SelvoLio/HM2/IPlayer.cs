using System.Collections.Generic;

namespace SelvoLio.HM2
{
    /// <summary>
    /// A player as the HM2 database lists him, with the alias players joined to him.
    /// </summary>
    public interface IPlayer
    {
        List<IPlayer> AliasPlayers { get; set; }
        int CashHands { get; set; }
        string PlayerName { get; set; }
        string PlayerNameAndSiteIdentifier { get; }
        short PokerSite_ID { get; set; }
        int TourneyHands { get; set; }
    }
}
