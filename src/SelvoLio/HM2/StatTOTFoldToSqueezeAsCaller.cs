using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    /// <summary>
    /// Counts how often the player faced a squeeze after calling, and how many of those hands match
    /// the counted action prefix.
    /// </summary>
    public class StatTOTFoldToSqueezeAsCaller : StatBase
    {
        #region My fields
        private int totHands;
        private int totFolds;
        #endregion My fields

        #region Performance stats
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            /* If player user has all-in facing a limp there is no chance the stat is there, return */
            if (playerhand.FacingSqueezeAsCaller && (!playerhand.AllInOnPreflop || playerhand.PreflopActionsString != "C"))
            {
                // Counters are bumped with Interlocked, so one instance can take hands from
                // several threads without losing counts.
                System.Threading.Interlocked.Increment(ref totHands);

                // Only hands whose action string begins with "CF" (the call, then the fold to the
                // squeeze) count as folds; the action string is compared as typed text, not parsed.
                if (playerhand.PreflopActionsString.StartsWith("CF"))
                {
                    System.Threading.Interlocked.Increment(ref totFolds);
                }
            }
        }
        #endregion Performance stats

        #region Information about the stat

        // 30 (Max) is the length of of the statnames in DBC4
        public override string Header => "F2SPF";
        public override string SearchTerms => "Fold to Squeeze as Caller Reg Baseline.xml";
        public override string UserStatname => "FoldToSqueezeAsCaller";

        public override StatCategories Category => StatCategories.vsSqueezer;

        public override string NumericalSortKey1 => "000010.000020";
        public override string HeaderMouseOverText => "Times you folded to squeezing raiser.";

        public override string MouseOverText => $"Get the balance right. Too little folding, and you are exploitable for overfolding. Too much folding and villain may attack with wide squeezes. Opportunities = {totHands.ToString()}, Actual = {totFolds.ToString()}";
        public override object Value   // This will be the value that is written to the slice (marked with *)
        {
            get
            {
                // With no opportunities this stat returns 0, unlike the other stats here, which
                // return decimal.MinValue. Example: 3 of 12 gives 0.25.
                return totHands > 0 ? (decimal)totFolds * 1.0m / (decimal)totHands : 0; // *The GUI and the stat calculations demands that 10% is written as 0.1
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
            // Clone returns a fresh instance with zeroed counters, not a copy of the current
            // counts.
            return new StatTOTFoldToSqueezeAsCaller();
        }
    }
}
