using System.Collections.Generic;
using System.Linq;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;

namespace Model.Extensions
{
    /// <summary>
    /// A seat at the table as the hand summary names it.
    /// </summary>
    internal enum EnumPosition
    {
        Unknown,
        LittleBlind,
        BigBlind,
        Straddle1,
        Straddle2,
        Straddle3,
        UnderTheGun,
        MiddlePosition1,
        MiddlePosition2,
        MiddlePosition3,
        MiddlePosition4,
        Hijack,
        Cutoff,
        Button,
    }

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

            /// <summary>
            /// The player's seat relative to the button: the blinds, then from under the gun round to
            /// the button.
            /// </summary>
            public EnumPosition ToPosition(string playerName)
            {
                var seats = hand.Players.OrderBy(p => p.SeatNumber).ToList();
                int button = seats.FindIndex(p => p.SeatNumber == hand.DealerButtonPosition);
                var order = seats.Skip(button + 1).Concat(seats.Take(button + 1)).Select(p => p.PlayerName).ToList();
                int i = order.IndexOf(playerName), n = order.Count;
                if (i < 0) return EnumPosition.Unknown;
                if (n == 2) return i == 1 ? EnumPosition.LittleBlind : EnumPosition.BigBlind;
                if (i == 0) return EnumPosition.LittleBlind;
                if (i == 1) return EnumPosition.BigBlind;
                if (i == n - 1) return EnumPosition.Button;
                if (i == n - 2) return EnumPosition.Cutoff;
                if (i == n - 3 && i > 2) return EnumPosition.Hijack;
                if (i == 2) return EnumPosition.UnderTheGun;
                return EnumPosition.MiddlePosition1 + (i - 3);
            }
        }

        extension(HandAction action)
        {
            public bool IsFold => action.HandActionType == HandActionType.FOLD;

            public bool IsCheck => action.HandActionType == HandActionType.CHECK;

            public bool IsCall => action.HandActionType == HandActionType.CALL;

            public bool IsRaise => action.HandActionType == HandActionType.RAISE;

            public bool IsAggressiveAction => action.HandActionType == HandActionType.BET || action.HandActionType == HandActionType.RAISE || action is AllInAction allIn && allIn.IsRaiseAllIn;

            public bool IsBlinds => action.HandActionType == HandActionType.SMALL_BLIND || action.HandActionType == HandActionType.BIG_BLIND || action.HandActionType == HandActionType.BLIND_OR_STRADDLE || action.HandActionType == HandActionType.SMALL_AND_BIG_BLINDS || action.HandActionType == HandActionType.BIG_BLIND_AND_STRADDLE || action.HandActionType == HandActionType.STRADDLE;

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
