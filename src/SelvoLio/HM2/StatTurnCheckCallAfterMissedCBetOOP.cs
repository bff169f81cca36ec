/*
 * Measures how often a player check-calls the turn in hands where a turn continuation bet was
 * possible and the player checked. Each qualifying hand adds an opportunity, and a check-call adds
 * to a second counter. Value divides them, and Denominator reports the opportunities. It uses the
 * same gate as StatTurnCheckFoldAfterMissedCBetOOP, so both share an opportunity count over the
 * same hands. Clone returns a zeroed instance.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatTurnCheckCallAfterMissedCBetOOP : StatBase
    {
        /// <summary>
        /// Hands passing all three gate conditions; the divisor in Value.
        /// </summary>
        private int turncheckafterpreflopcbetpossoop;

        /// <summary>
        /// Check-calls among those hands.
        /// </summary>
        private int turncheckafterpreflopcbetpossoopcheckcalled;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // All three must hold: a possible turn c-bet, a turn check, and a turn action string
            // of at least two characters.
            if (!playerhand.TurnContinuationBetPossible || !playerhand.CheckTurn || playerhand.TurnActionsString.Length <= 1)
            {
                return;
            }

            // Interlocked keeps concurrent increments on one instance from being lost.
            System.Threading.Interlocked.Increment(ref turncheckafterpreflopcbetpossoop);

            if (!playerhand.CheckCallTurn)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref turncheckafterpreflopcbetpossoopcheckcalled);
        }

        public override string Header
        {
            get
            {
                return "Chck/Call Turn after missed CB OOP";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Turn Chk/Call after Preflop Cbet miss OOP";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Turn: OOP C/C vs pfr after missed cbet";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.Turn;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "66";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Check Call Flop, Turn after missed CBet OOP";
            }
        }

        public override string MouseOverText
        {
            get
            {
                // An empty string, so no raw counts are shown here.
                return "";
            }
        }

        public override object Value
        {
            get
            {
                // E.g. 3 check-calls in 6 opportunities gives 0.5; decimal.MinValue stands for no
                // opportunities.
                return turncheckafterpreflopcbetpossoop > 0 ? (decimal)turncheckafterpreflopcbetpossoopcheckcalled * 1.0M / (decimal)turncheckafterpreflopcbetpossoop : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return turncheckafterpreflopcbetpossoop;
            }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override object Clone()
        {
            return new StatTurnCheckCallAfterMissedCBetOOP();
        }
    }
}
