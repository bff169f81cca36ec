/*
 * Measures how often a player check-folds the turn in hands where a turn continuation bet was
 * possible and the player checked. The gate matches StatTurnCheckCallAfterMissedCBetOOP, so both
 * stats divide by an opportunity count taken over the same hands. Qualifying hands raise the
 * opportunity counter, and a check-fold raises the second counter. Value divides them, Denominator
 * exposes the opportunities, and Clone returns an instance with both counters at zero.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatTurnCheckFoldAfterMissedCBetOOP : StatBase
    {
        /// <summary>
        /// Hands passing the gate; the divisor in Value.
        /// </summary>
        private int turncheckafterpreflopcbetpossoop;

        /// <summary>
        /// Check-folds among those hands.
        /// </summary>
        private int turncheckafterpreflopcbetpossoopcheckfolded;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Requires a possible turn c-bet, a turn check, and a turn action string longer than
            // one character.
            if (!playerhand.TurnContinuationBetPossible || !playerhand.CheckTurn || playerhand.TurnActionsString.Length <= 1)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref turncheckafterpreflopcbetpossoop);

            if (!playerhand.CheckFoldTurn)
            {
                return;
            }

            // Reached only after the opportunity was counted, so this counter stays at or below
            // it.
            System.Threading.Interlocked.Increment(ref turncheckafterpreflopcbetpossoopcheckfolded);
        }

        public override string Header
        {
            get
            {
                return "Chck/Fold Turn after missed CB OOP";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Turn Chk/Fold after Preflop Cbet miss OOP";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Turn: OOP C/F vs pfr after missed cbet";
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
                return "82";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Check Fold Flop, Turn after missed CBet OOP";
            }
        }

        public override string MouseOverText
        {
            get
            {
                // Empty, so the hover text shows no counts for this stat.
                return "";
            }
        }

        public override object Value
        {
            get
            {
                // E.g. 2 check-folds in 5 opportunities gives 0.4; decimal.MinValue means no
                // opportunities yet.
                return turncheckafterpreflopcbetpossoop > 0 ? (decimal)turncheckafterpreflopcbetpossoopcheckfolded * 1.0M / (decimal)turncheckafterpreflopcbetpossoop : decimal.MinValue;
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
            return new StatTurnCheckFoldAfterMissedCBetOOP();
        }
    }
}
