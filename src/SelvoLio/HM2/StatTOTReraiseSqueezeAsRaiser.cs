using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    /// <summary>
    /// Counts squeezes faced as opener where a 4-bet was still possible, and how many of them match
    /// the counted reraise prefix.
    /// </summary>
    public class StatTOTReraiseSqueezeAsRaiser : StatBase
    {
        #region My fields
        private int totHands;
        private int totRaises;
        #endregion My fields

        #region Performance stats
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            /* Basically same as squeeze, but we dont consider all-ins and No raise possible.
             *   Reraising an all-in by user is very wrong and will provide skewed stats */
            if (playerhand.FacingSqueezeAsRaiser && (!playerhand.AllInOnPreflop || playerhand.PreflopActionsString != "R") && !playerhand.No4BetPossibleDueToStackSizes)
            {
                // Interlocked increments keep the counts exact under concurrent processing.
                System.Threading.Interlocked.Increment(ref totHands);

                // Only the prefix "RR" (the raise, then the re-raise of the squeeze) counts; the
                // all-in open "R" alone was excluded above.
                if (playerhand.PreflopActionsString.StartsWith("RR"))
                {
                    System.Threading.Interlocked.Increment(ref totRaises);
                }
            }
        }
        #endregion Performance stats

        #region Information about the stat

        // 30 (Max) is the length of of the statnames in DBC4
        public override string Header => "F4S2Raise";
        public override string SearchTerms => "Fold to Squeeze as Raiser Reg Baseline.xml";
        public override string UserStatname => "ReraiseSqueezeAsRaiser";

        public override StatCategories Category => StatCategories.vsSqueezer;

        /// <summary>
        /// This sort key is the same as both fold-to-squeeze stats' key, so the ordering among
        /// these three is not set by the key.
        /// </summary>
        public override string NumericalSortKey1 => "000010.000020";
        public override string HeaderMouseOverText => "Times you will reraise a squeeze as winning raiser.";

        public override string MouseOverText => $"If hand is strong make this play. If hand is weak, folding probably correct.  Note: the reraise may be all-in. Opportunities = {totHands.ToString()}, Actual = {totRaises.ToString()}";
        public override object Value   // This will be the value that is written to the slice (marked with *)
        {
            get
            {
                // decimal.MinValue stands for no opportunities. Example: 2 of 10 gives 0.2.
                return totHands > 0 ? (decimal)totRaises * 1.0m / (decimal)totHands : decimal.MinValue; // *The GUI and the stat calculations demands that 10% is written as 0.1
            }
        }
        public override object Denominator
        {
            get
            {
                return totHands;
            }
        }
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        #endregion Information about the stat

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Clone gives a fresh instance with zeroed counters.
            return new StatTOTReraiseSqueezeAsRaiser();
        }
    }
}
