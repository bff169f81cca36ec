// Stand-in for the HandHistories library's players (HandHistories.Objects.Players), not served by
// NuGet; written from the program's callers (src/).
using System.Collections.Generic;
using System.Linq;
using HandHistories.Objects.Cards;

namespace HandHistories.Objects.Players
{
    public class Player
    {
        public Player()
        {
        }

        public Player(string playerName, decimal startingStack, int seatNumber)
        {
            PlayerName = playerName;
            StartingStack = startingStack;
            SeatNumber = seatNumber;
        }

        public string PlayerName { get; set; }

        public string PlayerNick { get; set; }

        /// <summary>The site's id of the player, where the text gives one.</summary>
        public int PlayerId { get; set; }

        public decimal StartingStack { get; set; }

        public int SeatNumber { get; set; }

        public HoleCards HoleCards { get; set; }

        public bool hasHoleCards
        {
            get { return HoleCards != null && HoleCards.Count > 0; }
        }

        public bool IsSittingOut { get; set; }

        public decimal Bet { get; set; }

        public decimal Win { get; set; }
    }

    public class PlayerList : List<Player>
    {
        public PlayerList()
        {
        }

        public PlayerList(IEnumerable<Player> players) : base(players)
        {
        }

        public bool Contains(string playerName)
        {
            return this[playerName] != null;
        }

        /// <summary>The player of that name, or null.</summary>
        public Player this[string playerName]
        {
            get { return this.FirstOrDefault(p => p.PlayerName == playerName); }
        }
    }
}
