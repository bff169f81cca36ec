/*
 * Measures how often a small-blind player who faces a raiser plus callers voluntarily puts money
 * in the pot. Each call to ProcessPlayerHand filters one hand and may increment the tries and made
 * counters. Value, Denominator and MouseOverText later read those counters.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatSBRSCLVPIP : StatBase
    {
        private int tries = 0;
        private int made = 0;

        /// <summary>
        /// There is no could-three-bet check here, so every small-blind hand that faces this action
        /// counts as a try.
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.SmallBlind || playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers) { return; }
            // tries is incremented before the VPIP check, so a hand where the player folds still
            // counts in the denominator. Interlocked keeps each increment atomic if several
            // threads share this instance.
            System.Threading.Interlocked.Increment(ref tries);

            if (!playerhand.DidVPIP) { return; }
            System.Threading.Interlocked.Increment(ref made);
            return;
        }

        public override string Header
        {
            get
            {
                return "SB VPIP vs Raiser + Caller(s)";
            }
        }
        public override string SearchTerms
        {
            get
            {
                return "sb,vpip,raiser,raise,caller,call,action,SBRSCLVPIP";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "SB VPIP vs Raiser + Caller(s))";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsSqueezer;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "2";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "SB vpip vs a Raiser + Caller(s)";
            }
        }
        public override string MouseOverText
        {
            get
            {
                return "Went in the pot " + made.ToString() + " times out of " + tries.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // Gives a fraction from 0 to 1: 5 made out of 20 tries gives 0.25m.
                // decimal.MinValue marks that no hand qualified and avoids dividing by zero.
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
        /// Returns a fresh instance with zeroed counters rather than a copy of the current counts.
        /// </summary>
        public override object Clone()
        {
            return new StatSBRSCLVPIP();
        }
    }
}
