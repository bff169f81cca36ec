using System.Collections.Generic;
using System.Linq;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;

namespace Model.Extensions
{
    /// <summary>
    /// The readings of a parsed hand that the replayer, the export and the equity code take from it.
    /// </summary>
    internal static class HandHistoryExtensions
    {
        private static readonly HandActionType[] NoGameTypes = { HandActionType.UNKNOWN, HandActionType.SHOW, HandActionType.MUCKS, HandActionType.UNCALLED_BET, HandActionType.RETURN_UNCALLED_BET, HandActionType.SITTING_OUT, HandActionType.SIT_OUT, HandActionType.DISCONNECTED, HandActionType.TIMEBANK, HandActionType.CHECKCASHOUT, HandActionType.CHECKRELOADANDBUY };

        extension(HandHistory hand)
        {
            public IEnumerable<HandAction> PreFlop => hand.HandActions.Where(x => x.Street == Street.Preflop);

            public IEnumerable<HandAction> Flop => hand.HandActions.Where(x => x.Street == Street.Flop);
        }

        extension(HandAction action)
        {
            public bool IsFold => action.HandActionType == HandActionType.FOLD;

            public bool IsAggressiveAction => action.IsBet() || action.IsRaise();

            public bool IsBlinds => action.HandActionType == HandActionType.SMALL_BLIND || action.HandActionType == HandActionType.BIG_BLIND || action.HandActionType == HandActionType.BLIND_OR_STRADDLE || action.HandActionType == HandActionType.SMALL_AND_BIG_BLINDS || action.HandActionType == HandActionType.BIG_BLIND_AND_STRADDLE || action.HandActionType == HandActionType.STRADDLE;

            /// <summary>
            /// An action of the play itself, from the blinds to the last bet: no shows, payouts or
            /// returned bets.
            /// </summary>
            public bool IsGameAction => action.Street >= Street.Preflop && action.Street <= Street.River && !action.IsWinningsAction && !NoGameTypes.Contains(action.HandActionType);
        }

        extension(Player player)
        {
            /// <summary>
            /// The player's hole cards as text, two characters a card.
            /// </summary>
            public string Cards => player.HoleCards?.ToString() ?? string.Empty;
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
