namespace SelvoLio.HM3
{
    // The action letters the HM3 stats compare action strings with, and the position labels,
    // under the names they call them by. The letters are those HandActionConvert writes:
    // F fold, X check, C call, B bet, R raise.

    public static class ActionString
    {
        public const string Fold = "F";
        public const string Check = "X";
        public const string Call = "C";
        public const string Raise = "R";
    }

    public static class ExtractedActionType
    {
        public const string Check = "X";
        public const string Call = "C";
    }

    public static class Actions
    {
        public const string Check = "X";
        public const string Bet = "B";
        public const string Raise = "R";
    }

    public static class ActionInterpreter
    {
        public static class BetStrings
        {
            public const string B = "B";
        }

        public static class RaiseStrings
        {
            public const string R = "R";
        }
    }

    public static class CommonRepositoryHM3
    {
        public const string VB_ACTION_BET_RAISE = "R";
    }

    public enum PlayerActionType
    {
        Raised
    }

    public static class PlayerActionTypeExtensions
    {
        public static string GetShortString(this PlayerActionType action)
        {
            return "R";
        }
    }

    // The position labels are the seat names the analysis reads back (PositionParser: EP, MP, CO, BTN, SB, BB).
    public static class HM3Constants
    {
        public const string PlayerActionR = "R";
        public const string BB = "BB";
        public const string SB = "SB";
        public const string UTG = "EP";
        public const string MP = "MP";
        public const string CO = "CO";
        public const string BU = "BTN";
    }
}
