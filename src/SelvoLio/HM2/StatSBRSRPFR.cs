/*
 * Records how often a small-blind player who faces exactly one raiser, and who could three-bet,
 * opens their preflop action with a raise. ProcessPlayerHand filters each hand and increments
 * tries, then increments made only when the raise condition also holds. The remaining properties
 * report the ratio and its parts for display and aggregation.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatSBRSRPFR : StatBase
    {
        /// <summary>
        /// These fields have no initializers, but as int fields they start at zero.
        /// </summary>
        int tries;
        int made;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The facing-action filter requires a single raiser, so a pot that also has callers is
            // excluded here.
            if (playerhand.Position != PositionType.SmallBlind || playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser) { return; }

            if (!playerhand.CouldThreeBet) return;
            System.Threading.Interlocked.Increment(ref tries);

            // Success is decided by the first character only: "R" followed by anything counts,
            // while a string that starts with a call or a fold does not.
            if (!playerhand.PreflopActionsString.StartsWith("R")) { return; }
            System.Threading.Interlocked.Increment(ref made);
            return;
        }

        public override string Header
        {
            get
            {
                return "SB Raise % vs Raiser";
            }
        }
        public override string SearchTerms
        {
            get
            {
                return "sb,raise,raiser,raised,percent, SBRSRPFR";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "SB Raise % vs Singleton Raiser";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsOneRaiser;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "5";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "SB Raises vs an (unopposed) blind steal";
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
                // Example: 2 made out of 8 tries gives 0.25m. When tries is zero, decimal.MinValue
                // is returned so the division by zero never happens.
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
        /// Counters are not carried over, so the clone starts empty.
        /// </summary>
        public override object Clone()
        {
            return new StatSBRSRPFR();
        }
    }
}
