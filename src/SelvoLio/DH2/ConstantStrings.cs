namespace SelvoLio.DH2
{
    /// <summary>
    /// The action letters of the DH2 action strings: R raise, C call, F fold, X check.
    /// </summary>
    public static class ConstantStrings
    {
        public const string r = "R";
        public const string c = "C";
        public const string F = "F";
        public const string X = "X";
        public const string XC = "XC";
        public const string XF = "XF";
    }
}
