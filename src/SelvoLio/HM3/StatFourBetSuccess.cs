/*
 * Measures how often a 4-bet ends the hand before the flop. Every hand flagged DidFourBet counts
 * as an attempt. Attempts whose preflop action string is exactly "FFFFF" and that saw no flop
 * count as successes. Unlike the positional range stats, there is no seat or playability filter.
 * Value is successes divided by attempts, with Decimal.MinValue while no attempt has been counted.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM3
{
    // -------------------------------------------------------------------------

    public class StatFourBetSuccess : StatBase
    {
        /// <summary>
        /// Every hand with DidFourBet adds here; successCount is only incremented afterwards in the
        /// same call, so successes never exceed attempts.
        /// </summary>
        private Int32 fourBetCount;
        private Int32 successCount;

        // ---------------------------------------------------------------------

        public override void ProcessPlayerHand( HM3PlayerHand playerhand )
        {
            // A hand without a 4-bet touches neither counter, so successCount cannot grow on its
            // own.
            if ( !playerhand.DidFourBet)
            {
                return;
            }

            // Atomic increment so concurrent processing does not lose attempts.
            System.Threading.Interlocked.Increment( ref this.fourBetCount );

            // Uses exact, case-sensitive string equality. Any other action string, a different
            // length, or null fails, as does any hand that reached the flop.
            if (!(playerhand.PreFlopActionsString == "FFFFF") || playerhand.SawFlop)
            {
                return;
            }

            System.Threading.Interlocked.Increment( ref this.successCount );
        }

        // ---------------------------------------------------------------------

        #region [-- Stat Properties --]

        // ........................................
        public override String Header
        {
            get { return "4-Bet Succ %"; }
        }

        // ........................................
        public override String SearchTerms
        {
            get { return "FB Succ"; }
        }

        // ........................................
        public override String UserStatname
        {
            get { return "Four-Bet Success %"; }
        }

        // ........................................
        public override StatCategories Category
        {
            get { return StatCategories.FourBetPlus; }
        }

        // ........................................
        public override String NumericalSortKey1
        {
            get { return "9"; }
        }

        // ........................................
        public override String HeaderMouseOverText
        {
            get { return "Percentage of time after making a 4-Bet Hero's opponents all fold?" ; }
        }

        // ........................................
        public override String MouseOverText
        {
            // Empty string, so this stat shows no breakdown.
            get { return ""; }
        }

        // ........................................
        public override Object Value
        {
            get
            {
                // For example, 3 successes in 12 four-bets give 0.25. With no four-bets, the
                // MinValue sentinel avoids dividing by zero. The result stays within 0..1 because
                // successes never exceed attempts.
                return this.fourBetCount > 0
                    ? (Decimal)this.successCount * 1.0m / (Decimal)this.fourBetCount
                    : Decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                // A boxed Int32 of attempts, unlike the four-value tuple of the positional range
                // stats.
                return this.fourBetCount;
            }
        }

        // ........................................
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        // ........................................
        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        #endregion

        // ---------------------------------------------------------------------

        public override object Clone()
        {
            // Fresh instance, so both counters start at zero rather than being copied.
            return new StatFourBetSuccess();
        }
    }
}
