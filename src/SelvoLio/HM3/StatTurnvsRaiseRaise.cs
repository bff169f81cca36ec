/*
 * Tracks how often a player re-raises on a turn where they faced a raise, as the ratio of two
 * counters. Each hand passed to ProcessPlayerHand may add to an opportunity counter and then to a
 * re-raise counter. Value, Denominator and MouseOverText read those counters, and Clone hands out
 * a new tracker whose counters start at zero.
 */
using System;


namespace SelvoLio.HM3
{
    public class StatTurnvsRaiseRaise : StatBase
    {
        /// <summary>
        /// Opportunity count: hands whose turn faced a raise and where stack sizes still allowed
        /// another raise.
        /// </summary>
        int _vsRaiseCount = 0;
        /// <summary>
        /// Re-raise count. It is only incremented after _vsRaiseCount has been incremented for the
        /// same hand, so it never exceeds _vsRaiseCount.
        /// </summary>
        int _vsRaiseRaiseCount = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The two exclusion checks come before the first increment, so hands where a second
            // raise was impossible stay out of the denominator entirely.
            if (false == playerhand.TurnFacingRaise)
                return;

            if (playerhand.NoTurnSecondRaisePossibleDueToStackSizes)
                return;

            // Interlocked makes each increment atomic, so concurrent calls to ProcessPlayerHand do
            // not lose counts.
            System.Threading.Interlocked.Increment(ref _vsRaiseCount);
            if (false == playerhand.TurnFacingRaiseRaise)
                return;

            System.Threading.Interlocked.Increment(ref _vsRaiseRaiseCount);
        }


        public override string Header
        {
            get { return @"vs Raise R"; }
        }

        public override string SearchTerms
        {
            get { return @"vsraiseraise, raise, raiseraise, raiser"; }
        }

        public override string UserStatname
        {
            get { return @"Turn vs Raise/Raise"; }
        }

        public override StatCategories Category { get { return StatCategories.Turn; } }

        public override string NumericalSortKey1 { get { return @"zzzApvsRaiseRaise"; } }

        public override string HeaderMouseOverText
        {
            get { return "Your percentage of re-raising, from >1 in a row, the turn versus a raise.  You can filter it by checking that the previous action line was blank."; }
        }

        public override string MouseOverText { get { return "When the option to raise again was available on the Turn, and the Turn was preceded by a raise and a call, this is the number of times the player raised again." + "\r\n\r\n" + _vsRaiseCount.ToString() + @" / " + _vsRaiseRaiseCount.ToString(); } }

        /// <summary>
        /// With 4 opportunities and 1 re-raise this gives 0.25m. With no opportunities it returns
        /// decimal.MinValue as a no-data marker instead of dividing by zero.
        /// </summary>
        public override object Value { get { return (_vsRaiseCount > 0 ? ((decimal)_vsRaiseRaiseCount * 1.0m / (decimal)_vsRaiseCount) : decimal.MinValue); } }
        public override object Denominator
        {
            get
            {
                return _vsRaiseCount;
            }
        }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override Object Clone()
        {
            return new StatTurnvsRaiseRaise();
        }
    }
}
