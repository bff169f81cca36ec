namespace LeakBuster.Properties
{
    /// <summary>
    /// The program's own display strings in their plain form.
    /// </summary>
    internal static class Resources
    {
        internal const string HandFilter = "Game type: {0}, table: {1} {2}, from {3} to {4}, hands: {5}";
        internal const string STRING_SPLIT = "Split";
        internal const string STRING_RAISE = "Raise";
        internal const string STRING_CALL = "Call";
        internal const string STRING_BET = "Bet";
        internal const string STRING_CHECK = "Check";
        internal const string STRING_FOLD = "Fold";
        internal const string STRING_BUTTON = "Button";
        internal const string STRING_SMALLBLIND = "Small blind";
        internal const string STRING_BIGBLIND = "Big blind";
        internal const string STRING_HIGHJACK = "Hijack";
        internal const string STRING_UTG = "UTG";
        internal const string STRING_LOWPOSITION = "Early position";
        internal const string STRING_STRADDLE = "Straddle";
        internal const string STRING_OTHER = "Other";
        internal const string STRING_VPIP = "VPIP";
        internal const string STRING_PFR = "PFR";
        internal const string STRING_CHECK_2 = "checks";
        internal const string STRING_CALL_2 = "calls";
        internal const string STRING_FOLD_2 = "folds";
        internal const string STRING_ALLIN_2 = "all-in";
        internal const string STRING_ALLIN_ACTION = "goes all-in";
        internal const string STRING_UNCALLED = "uncalled bet returned";
        internal const string STRING_IN = "posts small and big blinds";
        internal const string STRING_STRADDLE_2 = "straddles";
        internal const string STRING_CHECKCALL = "check / call";
    }
}
