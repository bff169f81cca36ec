/*
 * Tracks how often a small-blind player who faces a raiser plus callers, and who could three-bet,
 * starts their preflop action with a raise. ProcessPlayerHand runs once per hand and updates the
 * tries and made counters. Value, Denominator and MouseOverText then read those counters to report
 * the rate. Because made is only incremented after tries in the same call, made can never exceed
 * tries.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatSBRSCLPFR : StatBase
    {
        /// <summary>
        /// Counts hands that passed every filter, and serves as the denominator of the rate.
        /// </summary>
        private int tries = 0;
        private int made = 0;

        /// <summary>
        /// A hand that fails the position filter, the facing-action filter or the three-bet check
        /// returns before either counter changes, so it affects neither side of the ratio.
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.SmallBlind || playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers) { return; }
            if (!playerhand.CouldThreeBet) return;
            System.Threading.Interlocked.Increment(ref tries);

            // Only the first action character decides success: "RC" counts as made, while "CR"
            // does not.
            if (!playerhand.PreflopActionsString.StartsWith("R")) { return; }
            System.Threading.Interlocked.Increment(ref made);
            return;
        }

        public override string Header
        {
            get
            {
                return "SB lim's (CL) - Raise %";
            }
        }
        public override string SearchTerms
        {
            get
            {
                return "sb,lim,limped,limping,cold,called,called,raise,raised,percent,SBRSCLPFR";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Raise % SB Folder vs Raiser + Caller(s)";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.Squeeze;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "7";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "SB lim's vs Raiser and Caller(s) and Raises";
            }
        }
        public override string MouseOverText 
        {
            get
            {
                return "Raised " + made.ToString() + " times out of " + tries.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // This is a fraction, not a percent: 3 made out of 12 tries gives 0.25m. With no
                // tries the division is skipped and decimal.MinValue is returned instead.
                return tries > 0 ? made * 1.0m / tries : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            get
            {
                return tries;
            }
        }
        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }
        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        /// <summary>
        /// Returns a new instance whose counters start at zero; the counts gathered so far are not
        /// copied.
        /// </summary>
        public override object Clone()
        {
            return new StatSBRSCLPFR();
        }
    }
}
