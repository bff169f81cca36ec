using System.Threading;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Counts big blind hands facing a raiser with callers where a 3-bet was possible, and how many
    /// of those began with a raise; Value is the raise rate.
    /// </summary>
    public class StatBBRSCLPFR : StatBase
    {
        #region member variables
        int nominator1 = 0;
        int nominator = 0;
        #endregion

        #region overrides
        /// <summary>
        /// Hands outside the spot change neither counter, so the rate always has nominator1 as its
        /// sample size and nominator never exceeds it.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // not interested in unless in BB, raised pot, and option to 3bet ... OK, even if they 3Bet we need to count this
            if (playerhand.Position == PositionType.BigBlind
                && playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers
                && playerhand.CouldThreeBet)
            {
                // bigblind squeezes are actually when BBs have option to 3Bet, so we have to increment here, not them 3bet
                Interlocked.Increment(ref nominator1);

                // it doesn't matter if they squeezed or not ... opposite this stat and just count prefop raises
                if(playerhand.PreFlopActionsString.StartsWith(Resources.LanguageHelper.Raise))
                {
                    // Only the first preflop action is tested, so a call followed by a later raise
                    // does not count here.
                    Interlocked.Increment(ref nominator);
                }
            }
        }

        public override string Header
        {
            get { return Resources.StringTable.StatsPage_BBRSCLPFR_Header; }
        }

        public override string SearchTerms
        {
            get { return Resources.StringTable.StatsPage_BBRSCLPFR_SearchTerms; }
        }

        public override string UserStatname
        {
            get { return LB.Languages.StatsHm3.PFRVsResteal; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Squeeze; }
        }

        public override string NumericalSortKey1
        {
            get { return "04_"; }
        }

        public override string HeaderMouseOverText
        {
            get { return Resources.StringTable.StatsPage_BBRSCLPFR_HeaderMouseOverText; }
        }

        public override string MouseOverText
        {
            // The first number shown is the sample size (nominator1), the second the hit count
            // (nominator), in that order.
            get { return Resources.StringTable.StatsPage_BBRSCLPFR_MouseOverText + nominator1.ToString() + Resources.StringTable.StatsPage_BBRSCLPFR_MouseOverText_denominator + nominator.ToString(); }
        }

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
        /// Returns a fresh instance with zeroed counters, not a copy of the current counts.
        /// </summary>
        public override object Clone()
        {
            return new StatBBRSCLPFR();
        }
        #endregion
    }
}
