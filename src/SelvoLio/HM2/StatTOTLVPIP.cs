/*
 * Counts the hands in which the player faced one or more limpers preflop, and how many of those
 * were flagged DidVPIP, then reports that ratio as a fraction. ProcessPlayerHand updates both
 * counters, and Value, Denominator and MouseOverText read them. Clone returns a new instance
 * starting from zero.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatTOTLVPIP : StatBase
    {
        #region My fields
        /// <summary>
        /// totVpips is raised only inside the branch that also raises totHands, so Value stays
        /// between 0 and 1 once there is an opportunity.
        /// </summary>
        private int totHands;
        private int totVpips;
        #endregion My fields

        #region Performance stats
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Unlike StatTOTLPFR, there is no stack-size exclusion here: every hand with one or
            // more limpers counts as an opportunity.
            if (playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
                // The atomic increment keeps counts exact if hands are processed concurrently.
                System.Threading.Interlocked.Increment(ref totHands);

                if (playerhand.DidVPIP)
                {
                    System.Threading.Interlocked.Increment(ref totVpips);
                }
            }
        }
        #endregion Performance stats

        #region Information about the stat

        // 30 (Max) is the length of of the statnames in DBC4
        public override string Header => "VPIPL2plr";
        public override string SearchTerms => "VPIP as Limper Reg Baseline.xml";
        public override string UserStatname => "LVPIP";

        public override StatCategories Category => StatCategories.vsLimpers;

        public override string NumericalSortKey1 => "000008.000030";
        public override string HeaderMouseOverText => "Limpers' VPIP.";

        public override string MouseOverText => $"Is the limper capped. If limpers have a wide VPIP then we should isolate.  Opportunities = {totHands.ToString()}, Actual = {totVpips.ToString()}";
        public override object Value   // This will be the value that is written to the slice (marked with *)
        {
            get
            {
                // For example, 5 VPIP hands out of 20 opportunities gives 0.25. With zero
                // opportunities, decimal.MinValue is returned, which avoids a division by zero.
                return totHands > 0 ? (decimal)totVpips * 1.0m / (decimal)totHands : decimal.MinValue; // *The GUI and the stat calculations demands that 10% is written as 0.1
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
            return new StatTOTLVPIP();
        }
    }
}
