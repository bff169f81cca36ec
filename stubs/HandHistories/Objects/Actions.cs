// Stand-in for the HandHistories library's hand actions (HandHistories.Objects.Actions), not served
// by NuGet; written from the callers in 002_LeakBuster, 003_HandHistories and 004_SelvoLio.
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

    public class HandAction
    {
        public HandAction(string playerName, HandActionType handActionType, decimal amount, Street street, bool isAllIn = false, int actionNumber = 0)
        {
            PlayerName = playerName;
            HandActionType = handActionType;
            Amount = amount;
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
    }

    public class AllInAction : HandAction
    {
        public AllInAction(string playerName, decimal amount, Street street, bool isRaiseAllIn, int actionNumber = 0)
            : base(playerName, HandActionType.ALL_IN, amount, street, true, actionNumber)
        {
            IsRaiseAllIn = isRaiseAllIn;
        }

        public bool IsRaiseAllIn { get; set; }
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
