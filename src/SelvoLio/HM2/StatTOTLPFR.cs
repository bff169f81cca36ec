/*
 * Counts the hands in which the player faced one or more limpers preflop, and how many of those
 * began with a raise, then reports that share as a fraction. ProcessPlayerHand is the only writer
 * of the two counters. Value, Denominator and MouseOverText read them, and the remaining
 * properties set how the stat is labelled, sorted and aggregated. Clone returns a new instance
 * with both counters at zero, not a copy of the tallies.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatTOTLPFR : StatBase
    {
        #region My fields
        /// <summary>
        /// totHands is the opportunity count and the divisor of Value; totRaises only grows inside
        /// the same branch, so it never exceeds totHands.
        /// </summary>
        private int totHands;
        private int totRaises;
        #endregion My fields

        #region Performance stats
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A single limper always counts as an opportunity. With two or more limpers, the hand
            // is skipped when stack sizes ruled out a preflop raise, so such hands change neither
            // counter.
            if (playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper || (playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers && !playerhand.NoPFRPossibleDueToStackSizes))
            {
                // Interlocked makes each increment atomic, so concurrent calls do not lose counts.
                System.Threading.Interlocked.Increment(ref totHands);

                if (playerhand.PreflopActionsString.StartsWith("R"))
                {
                    // This counts hands whose action string starts with "R", a first preflop raise.
                    System.Threading.Interlocked.Increment(ref totRaises);
                }
            }
        }
        #endregion Performance stats

        #region Information about the stat

        // 30 (Max) is the length of of the statnames in DBC4
        public override string Header => "PFRL2plr";
        public override string SearchTerms => "Raises vs 1 or more Limps (Not Blind vs Blind Raise).xml";
        public override string UserStatname => "LPFR";

        public override StatCategories Category => StatCategories.vsLimpers;

        public override string NumericalSortKey1 => "000008.000030";
        public override string HeaderMouseOverText => "Preflop Raise when faced with 1 or more limpers.";

        public override string MouseOverText => $"Our opponent is probably capped, allowing us to put additional pressure on.  Opportunities = {totHands.ToString()}, Actual = {totRaises.ToString()}";
        public override object Value   // This will be the value that is written to the slice (marked with *)
        {
            get
            {
                // For example, 3 raises over 12 opportunities gives 0.25. With no opportunities,
                // decimal.MinValue is returned instead of dividing by zero.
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
            // No counts carry over; the clone starts empty.
            return new StatTOTLPFR();
        }
    }
}
