namespace LeakBusterNL
{
    /// <summary>
    /// Whole-street action strings of the DH2 hand: a check, a fold, a raise, and a check then a
    /// fold when facing a bet.
    /// </summary>
    public static class HandActions
    {
        public const string CHECK = "X";
        public const string FOLD = "F";
        public const string RAISE = "R";
        public const string FACEBET = "XF";
    }
}
