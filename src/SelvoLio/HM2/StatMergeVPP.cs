/*
 * Adds up ten times the rake of cash hands from a single site code into a running double, reported
 * as a summed decimal stat. Hands from any other site are ignored, and tournament hands are
 * skipped too. The running total is updated with a compare-and-swap loop so that concurrent calls
 * add without losing updates.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatMergeVPP : StatBase
    {
        /// <summary>
        /// Rake of the latest accepted hand times ten; it is reset to 0 for every hand from the
        /// site, before the tournament check.
        /// </summary>
        private double d_rt;
        /// <summary>
        /// Running total of rake times ten over every cash hand accepted.
        /// </summary>
        private double _rakeHolder;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only site code 19 is processed; all other hands leave both fields unchanged.
            if (playerhand.PokerSite != 19)
            {
                return;
            }

            d_rt = 0;

            if (playerhand.IsTourney)
            {
                return;
            }

            // Left at 0 when the rake is zero or negative.
            if (playerhand.AccurateRakeAmount > 0.0M)
            {
                d_rt = (double)playerhand.AccurateRakeAmount * 10.0;
            }

            double initialValue, computedValue;
            // Interlocked has no Add for double, so the loop sums from a snapshot and writes with
            // CompareExchange; if another thread changed the total meanwhile, it retries. Example:
            // total 3.5 plus rake 0.2 gives 5.5.
            do
            {
                initialValue = _rakeHolder;
                computedValue = initialValue + (double)playerhand.AccurateRakeAmount * 10;
            } while (initialValue != Interlocked.CompareExchange(ref _rakeHolder, computedValue, initialValue));
        }

        public override string Header
        {
            get { return "MergeVPP"; }
        }

        public override string SearchTerms
        {
            get { return "key:CBetCallers = playerstats.CBetCallers:cum_sum"; }
        }

        public override string UserStatname
        {
            get { return "Merge VPP amount"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.WinningsAndRake; }
        }

        public override string NumericalSortKey1
        {
            get { return "Je"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Merge VPP amount"; }
        }

        public override string MouseOverText
        {
            get { return "Number of times " + _rakeHolder.ToString() + ""; }
        }

        public override object Value
        {
            // Returns Double.MinValue when the total is not positive, which includes the case
            // where no hand was accepted.
            get { return _rakeHolder > 0 ? _rakeHolder : Double.MinValue; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Sum; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Decimal; }
        }

        public override StatCashTourneyFilter CashTourneyFilter => StatCashTourneyFilter.CashOnly;

        public override object Clone()
        {
            return new StatMergeVPP();
        }
    }
}
