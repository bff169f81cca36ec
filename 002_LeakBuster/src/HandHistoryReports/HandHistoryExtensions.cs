using System.Collections.Generic;
using System.Linq;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;

namespace Model.Extensions
{
    /// <summary>
    /// The readings of a parsed hand that the replayer, the export and the equity code take from it.
    /// </summary>
    internal static class HandHistoryExtensions
    {
        private static readonly HandActionType[] WinTypes = { HandActionType.WINS, HandActionType.WIN, HandActionType.WINS_SIDE_POT, HandActionType.COLLECTED, HandActionType.COLLECT_FROM_POT };

        private static readonly HandActionType[] NoGameTypes = { HandActionType.UNKNOWN, HandActionType.SHOW, HandActionType.MUCKS, HandActionType.UNCALLED_BET, HandActionType.RETURN_UNCALLED_BET, HandActionType.SITTING_OUT, HandActionType.SIT_OUT, HandActionType.DISCONNECTED, HandActionType.TIMEBANK, HandActionType.CHECKCASHOUT, HandActionType.CHECKRELOADANDBUY };

        extension(HandHistory hand)
        {
            public IEnumerable<HandAction> PreFlop => hand.HandActions.Where(x => x.Street == Street.Preflop);

            public IEnumerable<HandAction> Flop => hand.HandActions.Where(x => x.Street == Street.Flop);

            /// <summary>
            /// The pots paid out, one action per winner and pot.
            /// </summary>
            public IEnumerable<HandAction> WinningActions => hand.HandActions.Where(x => x.IsWinningsAction);

            /// <summary>
            /// The board as text, two characters a card: "AhKd7c".
            /// </summary>
            public string CommunityCardsString => string.Concat(hand.CommunityCards.Select(c => c.ToString()));
        }

        extension(HandAction action)
        {
            public bool IsFold => action.HandActionType == HandActionType.FOLD;

            public bool IsWinningsAction => action is WinningsAction || WinTypes.Contains(action.HandActionType);

            public bool IsAllInAction => action is AllInAction || action.HandActionType == HandActionType.ALL_IN || action.HandActionType == HandActionType.ALLIN || action.HandActionType == HandActionType.ALL_IN_ACTION;

            /// <summary>
            /// An action of the play itself, from the blinds to the last bet: no shows, payouts or
            /// returned bets.
            /// </summary>
            public bool IsGameAction => action.Street >= Street.Preflop && action.Street <= Street.River && !action.IsWinningsAction && !NoGameTypes.Contains(action.HandActionType);
        }

        extension(SeatType)
        {
            /// <summary>
            /// The seat type of a table of that size; the flag is accepted for the callers that pass it.
            /// </summary>
            public static SeatType FromMaxPlayers(int maxPlayers, bool ignoreUnknown) => SeatType.FromMaxPlayers(maxPlayers);
        }
    }
}
