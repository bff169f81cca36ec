/*
 * Measures how often a player raises preflop when the action is unopened to them.
 * ProcessPlayerHand filters each hand, counts it as an opportunity, and then counts it as a raise
 * if the player's first preflop action was a raise. Value divides raises by opportunities,
 * Denominator exposes the opportunity count, and Clone returns a tracker starting from zero.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatUOPFR : StatBase
    {
        /// <summary>
        /// Raise count. This is always a subset of _uopfrOpportunityCount, because it is only
        /// reached after that counter is incremented.
        /// </summary>
        int _uopfrCount = 0;
        int _uopfrOpportunityCount = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands that were not unopened to the player, or where stack sizes made a raise
            // impossible, return before anything is counted. Such hands affect neither side of the
            // ratio.
            if (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened)
                return;

            if (playerhand.NoPfrPossibleDueToStackSizes)
                return;

            // Each opportunity is counted atomically, and before the raise test, so a hand that
            // does not raise still adds to the denominator.
            System.Threading.Interlocked.Increment(ref _uopfrOpportunityCount);
            // The raise test looks only at the start of the player's preflop action string. A
            // string beginning with "r" counts, and anything else, including an empty string, does
            // not.
            if (false == playerhand.PreFlopActionsString.StartsWith(@"r"))
                return;

            System.Threading.Interlocked.Increment(ref _uopfrCount);
        }


        public override string Header
        {
            get { return @"UO_PFR"; }
        }

        public override string SearchTerms
        {
            get { return @"uopfr, uo_pfr, uo pfr, raise, pfr, 1r"; }
        }

        public override string UserStatname
        {
            get { return @"UO-PFR"; }
        }

        public override StatCategories Category { get { return StatCategories.PFR; } }

        public override string NumericalSortKey1 { get { return @"zzzAsuopfr"; } }

        public override string HeaderMouseOverText
        {
            get { return "Your preflop raise percentage when action is unopened to you.   Same as PFR, minus raises when folded to you. This is one of the most important stats in Hold'em.  Generally, the more you raise preflop when action is unopened the better.  The average opening raise is around 20-25% of hands, but there is **no optimum pfr stat** - generally the higher your PFR the better as long as it's kept in check by ABC preflop (ie, <= optimum AFq preflop). This is NOT a leak or a leak marker."; }
        }

        public override string MouseOverText { get { return "The number of times you preflop raised when action was unopened to you." + "\r\n\r\n" + _uopfrCount.ToString() + @" / " + _uopfrOpportunityCount.ToString(); } }

        /// <summary>
        /// For example, 20 opportunities with 5 raises yields 0.25m. decimal.MinValue marks the
        /// case with no opportunities, where the denominator would be zero.
        /// </summary>
        public override object Value { get { return (_uopfrOpportunityCount > 0 ? ((decimal)_uopfrCount * 1.0m / (decimal)_uopfrOpportunityCount) : decimal.MinValue); } }
        public override object Denominator
        {
            get
            {
                return _uopfrOpportunityCount;
            }
        }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override Object Clone()
        {
            return new StatUOPFR();
        }
    }
}
