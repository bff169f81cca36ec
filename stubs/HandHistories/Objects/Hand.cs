// Stand-in for the HandHistories library's hand objects (HandHistories.Objects.Hand), not served by
// NuGet; written from the program's callers (src/).
using System;
using System.Collections.Generic;
using System.Linq;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Players;

namespace HandHistories.Objects.Hand
{
    /// <summary>The header of a hand: id, table, date, game, button, pot and rake.</summary>
    public class HandHistorySummary
    {
        public HandHistorySummary()
        {
            GameDescription = new GameDescriptor();
        }

        public string HandId { get; set; }

        public string TableName { get; set; }

        public DateTime DateOfHandUtc { get; set; }

        public int DealerButtonPosition { get; set; }

        public GameDescriptor GameDescription { get; set; }

        public string FullHandHistoryText { get; set; }

        public bool Cancelled { get; set; }

        public int NumPlayersSeated { get; set; }

        public decimal? TotalPot { get; set; }

        public decimal? Rake { get; set; }

        public string HeroName { get; set; }

        public Exception Exception { get; set; }
    }

    /// <summary>A whole hand: the summary plus players, actions and board.</summary>
    public class HandHistory : HandHistorySummary
    {
        public HandHistory()
        {
            Players = new PlayerList();
            HandActions = new List<HandAction>();
            CommunityCards = BoardCards.ForPreflop();
        }

        public PlayerList Players { get; set; }

        public List<HandAction> HandActions { get; set; }

        public BoardCards CommunityCards { get; set; }

        public BoardCards[] CommunityCardsMultipleRun { get; set; }

        public Player Hero { get; set; }

        /// <summary>The board as text, two characters a card ("AsKd7h").</summary>
        public string CommunityCardsString
        {
            get { return CommunityCards.ToString(); }
        }

        /// <summary>The actions that take money from the pot.</summary>
        public IEnumerable<HandAction> WinningActions
        {
            get { return HandActions.Where(a => a.IsWinningsAction); }
        }
    }
}
