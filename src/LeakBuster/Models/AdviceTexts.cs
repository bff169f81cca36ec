namespace LeakBuster.Models
{
    /// <summary>
    /// Translation keys of advice texts that the leak analysis names directly.
    /// </summary>
    internal static class AdviceTexts
    {
        internal const string Generic_PreflopRangeTooTight = "Generic_PreflopRangeTooTight";
        internal const string Generic_ConnectorsRangeTooTight = "Generic_ConnectorsRangeTooTight";
    }

    public partial class Advice
    {
        /// <summary>
        /// Titles of the training videos the library lists besides the leak advice.
        /// </summary>
        internal static class AdviceTexts
        {
            internal static string TwoSeatsChasing() => "Two seats chasing";
            internal static string WhyScalePenalty() => "Why scale the penalty";
            internal static string BustVsCheck_3BPlayer() => "Bust versus check against a 3-bet player";
            internal static string OpeningTraps() => "Opening traps";
            internal static string RaisesAfterSqueeze() => "Raises after a squeeze";
            internal static string HHTSP() => "Hand history review";
            internal static string WhoIsSteve() => "Who is Steve";
            internal static string LagBetOnNut() => "Betting the nuts against a LAG";
            internal static string LagBetOnTurn() => "Betting the turn against a LAG";
        }
    }
}

namespace IDQBrdVjZr5nJSO3JxE
{
    /// <summary>
    /// Hidden advice texts of the postflop spots. Like the program's string table this holds no
    /// text: each member answers an opaque token naming itself.
    /// </summary>
    internal static class AdviceTexts
    {
        internal static string ufWvMjGi9b() => "#ufWvMjGi9b";
        internal static string KU5vYGuEvB() => "#KU5vYGuEvB";
        internal static string mUMvt5KysA() => "#mUMvt5KysA";
        internal static string bKSvEwOOr4() => "#bKSvEwOOr4";
        internal static string oiAv4NK58r() => "#oiAv4NK58r";
        internal static string xfjvSJJrEX() => "#xfjvSJJrEX";
    }
}
