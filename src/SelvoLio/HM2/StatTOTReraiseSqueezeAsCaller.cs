using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    /// <summary>
    /// Counts squeezes faced as caller where a 4-bet was still possible, and how many of them match
    /// the counted reraise prefix.
    /// </summary>
    public class StatTOTReraiseSqueezeAsCaller : StatBase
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
             * Reraising an all-in by users is very wrong and will provide skewed stats. Note that squeezing all-ins is not wrong play, they are over-busted.  */
            if (playerhand.FacingSqueezeAsCaller && !playerhand.No4BetPossibleDueToStackSizes && (!playerhand.AllInOnPreflop || playerhand.PreflopActionsString != "C"))
            {
                // Hands that fail the stack-size check never reach this point, so they count
                // neither as opportunities nor as actions.
                System.Threading.Interlocked.Increment(ref totHands);

                // The action prefix "CR" is tested; being all-in with exactly "C" has already been
                // excluded above.
                if (playerhand.PreflopActionsString.StartsWith("CR"))
                {
                    System.Threading.Interlocked.Increment(ref totRaises);
                }
            }
        }
        #endregion Performance stats

        #region Information about the stat

        // 30 (Max) is the length of of the statnames in DBC4
        public override string Header => "F4Sav4SPF";
        /// <summary>
        /// SearchTerms matches the fold-to-squeeze stat for callers, so both stats resolve to the
        /// same baseline file.
        /// </summary>
        public override string SearchTerms => "Fold to Squeeze as Caller Reg Baseline.xml";
        public override string UserStatname => "ReraiseSqueezeAsCaller";

        public override StatCategories Category => StatCategories.vsSqueezer;

        public override string NumericalSortKey1 => "000010.000040";
        public override string HeaderMouseOverText => "Times you will reraise a squeeze as Caller.";

        public override string MouseOverText => $"If hand is strong make this play. If hand is weak, folding often wrong. Note: The reraise may be all-in. Opportunities = {totHands.ToString()}, Actual = {totRaises.ToString()}";
        public override object Value   // This will be the value that is written to the slice (marked with *)
        {
            get
            {
                // decimal.MinValue flags an empty sample. Example: 1 of 4 gives 0.25.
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
            // Clone returns a blank instance, so each copy counts its own hands from zero.
            return new StatTOTReraiseSqueezeAsCaller();
        }
    }
}
