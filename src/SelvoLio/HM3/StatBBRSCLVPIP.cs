/*
 * Measures how often a big-blind player who faces a raise plus callers preflop voluntarily puts
 * money in, and reports it as a fraction. ProcessPlayerHand is given one hand at a time and
 * updates two counters. Value, Denominator and MouseOverText read those counters afterwards, and
 * Clone hands out a fresh instance whose counters start at zero.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatBBRSCLVPIP : StatBase
    {
        #region member variables
        /// <summary>
        /// Number of qualifying spots: big-blind hands where the preflop action faced was
        /// RaiserPlusCallers. Denominator returns it and Value divides by it.
        /// </summary>
        int nominator1 = 0;
        /// <summary>
        /// Number of those spots where DidVpip was true. It only grows inside the branch that also
        /// grew nominator1, so it never exceeds it.
        /// </summary>
        int nominator = 0;
        #endregion

        #region overrides
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // not interested in unless in BB, raised pot
            if (playerhand.Position == PositionType.BigBlind
                && playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers)
            {
                // Interlocked keeps the count exact if several threads process hands on the same
                // instance at once.
                Interlocked.Increment(ref nominator1);

                // they had to get in to vpip to squeeze
                if(playerhand.DidVpip)
                {
                    Interlocked.Increment(ref nominator);
                }
            }
        }

        public override string Header
        {
            get { return Resources.StringTable.StatsPage_BBRSCLVPIP_Header; }
        }

        public override string SearchTerms
        {
            get { return Resources.StringTable.StatsPage_BBRSCLVPIP_SearchTerms; }
        }

        public override string UserStatname
        {
            get { return LB.Languages.StatsHm3.VPIPVsSteal; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsSqueezer; }
        }

        public override string NumericalSortKey1
        {
            get { return "05_"; }
        }

        public override string HeaderMouseOverText
        {
            get { return Resources.StringTable.StatsPage_BBRSCLVPIP_HeaderMouseOverText; }
        }

        public override string MouseOverText
        {
            get { return Resources.StringTable.StatsPage_BBRSCLPFR_MouseOverText + nominator1.ToString() + Resources.StringTable.StatsPage_BBRSCLVPIP_MouseOverText_denominator + nominator.ToString(); }
        }

        /// <summary>
        /// Returns nominator divided by nominator1 as a decimal between 0 and 1. For example, 6
        /// VPIP hands in 24 spots give 0.25. With no spots it returns decimal.MinValue instead of
        /// dividing by zero.
        /// </summary>
        public override object Value
        {
            get
            {
                // dont want to ignore x hand sample sizes because skews data badly
                return nominator1 > 0 ? (decimal)nominator * 1.0M / (decimal)nominator1 : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get { return nominator1; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        /// <summary>
        /// Returns a new instance with both counters at zero; the counts gathered so far are not
        /// carried over.
        /// </summary>
        public override object Clone()
        {
            return new StatBBRSCLVPIP();
        }
        #endregion
    }
}
