// Stand-in for the HandHistories library's hand actions (HandHistories.Objects.Actions), not served
// by NuGet; written from the program's callers (src/).
using System;
using System.Collections.Generic;
using System.Linq;
using HandHistories.Objects.Cards;

namespace HandHistories.Objects.Actions
{
    public enum HandActionType
    {
        UNKNOWN,
        SMALL_BLIND,
        BIG_BLIND,
        ANTE,
        POSTS,
        STRADDLE,
        BLIND_OR_STRADDLE,
        BIG_BLIND_AND_STRADDLE,
        SMALL_AND_BIG_BLINDS,
        FOLD,
        CHECK,
        CALL,
        BET,
        RAISE,
        ALL_IN,
        ALLIN,
        ALL_IN_ACTION,
        UNCALLED_BET,
        RETURN_UNCALLED_BET,
        SHOW,
        MUCKS,
        WINS,
        WIN,
        WINS_SIDE_POT,
        COLLECTED,
        COLLECT_FROM_POT,
        CHECKCALL,
        CHECKRAISE,
        CHECKCASHOUT,
        CHECKRELOADANDBUY,
        SITTING_OUT,
        SIT_OUT,
        DISCONNECTED,
        TIMEBANK,
    }

    /// <summary>
    /// One action of a hand. Amount follows the money: what a player puts in (blinds, antes, calls,
    /// bets, raises, all-ins) is negative, what he takes from the pot or gets back is positive.
    /// </summary>
    public class HandAction
    {
        private static readonly HashSet<HandActionType> MoneyInTypes = new HashSet<HandActionType>
        {
            HandActionType.SMALL_BLIND, HandActionType.BIG_BLIND, HandActionType.ANTE, HandActionType.POSTS,
            HandActionType.STRADDLE, HandActionType.BLIND_OR_STRADDLE, HandActionType.BIG_BLIND_AND_STRADDLE,
            HandActionType.SMALL_AND_BIG_BLINDS, HandActionType.CALL, HandActionType.BET, HandActionType.RAISE,
            HandActionType.ALL_IN, HandActionType.ALLIN, HandActionType.ALL_IN_ACTION,
        };

        /// <summary>The amount is given as a size; the action's type gives its sign.</summary>
        public HandAction(string playerName, HandActionType handActionType, decimal amount, Street street, bool isAllIn = false, int actionNumber = 0)
        {
            PlayerName = playerName;
            HandActionType = handActionType;
            Amount = MoneyInTypes.Contains(handActionType) ? -Math.Abs(amount) : amount;
            Street = street;
            IsAllIn = isAllIn;
            ActionNumber = actionNumber;
        }

        public HandAction(string playerName, HandActionType handActionType, decimal amount, Street street, int actionNumber)
            : this(playerName, handActionType, amount, street, false, actionNumber)
        {
        }

        public HandAction(string playerName, HandActionType handActionType, Street street, bool isAllIn = false, int actionNumber = 0)
            : this(playerName, handActionType, 0m, street, isAllIn, actionNumber)
        {
        }

        public string PlayerName { get; set; }

        public HandActionType HandActionType { get; set; }

        public decimal Amount { get; set; }

        public Street Street { get; set; }

        public bool IsAllIn { get; set; }

        public int ActionNumber { get; set; }

        public bool IsFold
        {
            get { return HandActionType == HandActionType.FOLD; }
        }

        public bool IsCheck
        {
            get { return HandActionType == HandActionType.CHECK; }
        }

        public bool IsCall
        {
            get { return HandActionType == HandActionType.CALL; }
        }

        /// <summary>An action of one of the all-in types (as opposed to IsAllIn, a call, bet or raise that put the player all in).</summary>
        public bool IsAllInAction
        {
            get { return HandActionType == HandActionType.ALL_IN || HandActionType == HandActionType.ALLIN || HandActionType == HandActionType.ALL_IN_ACTION; }
        }

        public bool IsBlinds
        {
            get
            {
                return HandActionType == HandActionType.SMALL_BLIND || HandActionType == HandActionType.BIG_BLIND
                    || HandActionType == HandActionType.POSTS || HandActionType == HandActionType.STRADDLE
                    || HandActionType == HandActionType.BLIND_OR_STRADDLE || HandActionType == HandActionType.BIG_BLIND_AND_STRADDLE
                    || HandActionType == HandActionType.SMALL_AND_BIG_BLINDS;
            }
        }

        public bool IsAggressiveAction
        {
            get { return HandActionType == HandActionType.BET || HandActionType == HandActionType.RAISE || (IsAllIn && Amount != 0m && !IsBlinds); }
        }

        public bool IsWinningsAction
        {
            get
            {
                return HandActionType == HandActionType.WINS || HandActionType == HandActionType.WIN || HandActionType == HandActionType.WINS_SIDE_POT
                    || HandActionType == HandActionType.COLLECTED || HandActionType == HandActionType.COLLECT_FROM_POT;
            }
        }

        public bool IsCashOutAction
        {
            get { return HandActionType == HandActionType.CHECKCASHOUT; }
        }

        /// <summary>A decision at the table: fold, check, call, bet, raise or all-in.</summary>
        public bool IsGameAction
        {
            get
            {
                return HandActionType == HandActionType.FOLD || HandActionType == HandActionType.CHECK || HandActionType == HandActionType.CALL
                    || HandActionType == HandActionType.BET || HandActionType == HandActionType.RAISE || HandActionType == HandActionType.ALL_IN
                    || HandActionType == HandActionType.ALLIN || HandActionType == HandActionType.ALL_IN_ACTION;
            }
        }
    }

    /// <summary>A marker in the action list where a new street begins.</summary>
    public class StreetAction : HandAction
    {
        public StreetAction(Street street) : base(string.Empty, HandActionType.UNKNOWN, 0m, street)
        {
        }
    }

    public static class HandActionExtensions
    {
        public static bool IsRaise(this HandAction action)
        {
            return action.HandActionType == HandActionType.RAISE || (action is AllInAction && ((AllInAction)action).SourceActionType == HandActionType.RAISE);
        }

        public static bool IsBet(this HandAction action)
        {
            return action.HandActionType == HandActionType.BET || (action is AllInAction && ((AllInAction)action).SourceActionType == HandActionType.BET);
        }

        /// <summary>The actions of one street, in order.</summary>
        public static IEnumerable<HandAction> Street(this IEnumerable<HandAction> actions, Street street)
        {
            return actions.Where(a => a.Street == street);
        }
    }

    public class AllInAction : HandAction
    {
        public AllInAction(string playerName, decimal amount, Street street, bool isRaiseAllIn, int actionNumber = 0)
            : this(playerName, amount, street, isRaiseAllIn, HandActionType.ALL_IN, actionNumber)
        {
        }

        /// <summary>An all-in that is also the given action (a call, bet or raise for all the chips).</summary>
        public AllInAction(string playerName, decimal amount, Street street, bool isRaiseAllIn, HandActionType sourceActionType, int actionNumber = 0)
            : base(playerName, HandActionType.ALL_IN, amount, street, true, actionNumber)
        {
            IsRaiseAllIn = isRaiseAllIn;
            SourceActionType = sourceActionType;
        }

        public bool IsRaiseAllIn { get; set; }

        public HandActionType SourceActionType { get; set; }
    }

    public class WinningsAction : HandAction
    {
        public WinningsAction(string playerName, HandActionType handActionType, decimal amount, int potNumber, int actionNumber = 0)
            : base(playerName, handActionType, amount, Street.Showdown, false, actionNumber)
        {
            PotNumber = potNumber;
        }

        public int PotNumber { get; set; }
    }

    /// <summary>A player taking money out of the pot before the end (cash out), less a fee.</summary>
    public class CashOutAction : HandAction
    {
        public CashOutAction(string playerName, decimal amount, decimal fee, decimal winnings, int actionNumber = 0)
            : base(playerName, HandActionType.CHECKCASHOUT, amount, Street.Summary, false, actionNumber)
        {
            Fee = fee;
            Winnings = winnings;
        }

        public decimal Fee { get; set; }

        public decimal Winnings { get; set; }
    }
}
