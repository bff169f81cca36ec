namespace SelvoLio.DH2.Stats
{
    /// <summary>
    /// Resource keys of the DH2 stat names, and the bet and raise letters of the action strings.
    /// </summary>
    public static class Strings
    {
        public const string Bet = "B";
        public const string Raise = "R";
        public const string StatNameFourbetRange = "ReportColumn_FourBetRange";
        public const string StatNameFreeplayAggressionPercentage = "ReportColumn_FreeplayAggressionPercentage";
        public const string StatNameMDUOPFR = "ReportColumn_MDUOPFR";
        public const string StatNameNetAmountWon = "ReportColumn_NetAmountWon";
        public const string StatNamePFR = "ReportColumn_PFR";
        public const string StatNamePFRVPIP = "ReportColumn_PFRVPIP";
        public const string StatNamePostflopAggression = "ReportColumn_PostflopAggression";
        public const string StatNamePostflopAggressionPercentage = "ReportColumn_PostflopAggressionPercentage";
        public const string StatNameRaiseStealBB = "ReportColumn_RaiseStealBB";
    }

    /// <summary>
    /// Resource keys of the DH2 report columns.
    /// </summary>
    public static class DHResourceKey
    {
        public const string Key_EAUOPFR = "ReportColumn_EAUOPFR";
        public const string Key_EAUOPFRBTNUOPFR = "ReportColumn_EAUOPFRBTNUOPFR";
        public const string Key_FlopAggPct = "ReportColumn_FlopAggPct";
        public const string Key_FlopCBet = "ReportColumn_FlopCBet";
        public const string Key_FlopCBetOOP = "ReportColumn_FlopCBetOOP";
        public const string Key_FlopCBetSuccess = "ReportColumn_FlopCBetSuccess";
        public const string Key_FlopCheckRaise = "ReportColumn_FlopCheckRaise";
        public const string Key_FlopvsRaiseFold = "ReportColumn_FlopvsRaiseFold";
        public const string Key_FoldStealBB = "ReportColumn_FoldStealBB";
        public const string Key_FoldStealSB = "ReportColumn_FoldStealSB";
        public const string Key_FoldToFlopCBet = "ReportColumn_FoldToFlopCBet";
    }
}
