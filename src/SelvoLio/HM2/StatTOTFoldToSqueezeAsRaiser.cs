using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    /// <summary>
    /// Counts how often the player faced a squeeze after opening, and how many of those hands match
    /// the counted action prefix.
    /// </summary>
    public class StatTOTFoldToSqueezeAsRaiser : StatBase
    {
        #region My fields
        private int totHands;
        private int totFolds;
        #endregion My fields

        #region Performance stats
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            /* If player user has all-in as raiser I dont have to bother */
            if (playerhand.FacingSqueezeAsRaiser && (!playerhand.AllInOnPreflop || playerhand.PreflopActionsString != "R"))
            {
                // Interlocked keeps the counters exact when hands are processed concurrently on
                // the same instance.
                System.Threading.Interlocked.Increment(ref totHands);

                // The hand is counted as a fold only when the action string begins with "RF";
                // the exact string "R" is excluded above when the player was all-in.
                if (playerhand.PreflopActionsString.StartsWith("RF"))
                {
                    System.Threading.Interlocked.Increment(ref totFolds);
                }
            }
        }
        #endregion Performance stats

        #region Information about the stat

        // 30 (Max) is the length of of the statnames in DBC4
        public override string Header => "F2SPR";
        public override string SearchTerms => "Fold to Squeeze as Raiser Reg Baseline.xml";
        public override string UserStatname => "FoldToSqueezeAsRaiser";

        public override StatCategories Category => StatCategories.vsSqueezer;

        public override string NumericalSortKey1 => "000010.000020";
        public override string HeaderMouseOverText => "Times you folded to a squeeze when you opened.";

        public override string MouseOverText => $"Get the balance right. Too little folding, and you call too much, losing the equity edge. Too much folding and villain is rewarded for squeezing lots. Opportunities = {totHands.ToString()}, Actual = {totFolds.ToString()}";
        public override object Value   // This will be the value that is written to the slice (marked with *)
        {
            get
            {
                // decimal.MinValue marks a stat with no opportunities, so callers can tell it
                // apart from a real 0. Example: 2 of 8 gives 0.25.
                return totHands > 0 ? (decimal)totFolds * 1.0m / (decimal)totHands : decimal.MinValue; // *The GUI and the stat calculations demands that 10% is written as 0.1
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
            // Clone hands back an empty instance; the counts gathered so far are not carried over.
            return new StatTOTFoldToSqueezeAsRaiser();
        }
    }
}
