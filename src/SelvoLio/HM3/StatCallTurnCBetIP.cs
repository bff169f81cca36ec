/*
 * Counts flat calls of turn continuation bets only on hands where CheckTurn is false, which is the
 * in-position half of the overall flat-turn stat. ProcessPlayerHand raises the faced count for
 * each qualifying hand and raises the called count only when the player also called. Value divides
 * the two counters.
 */
namespace SelvoLio.HM3
{
    public class StatCallTurnCBetIP : StatBase
    {
        private int facedCount;

        private int calledCount;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // This is the exact complement of the out-of-position stat's test, so every turn
            // continuation bet faced falls into one of the two.
            if(playerhand.FacingTurnContinuationBet && !playerhand.CheckTurn)
            {
                // The faced count rises before the call check, which keeps calledCount at or below
                // facedCount.
                System.Threading.Interlocked.Increment(ref facedCount);

                if (playerhand.CalledTurnContinuationBet)
                    System.Threading.Interlocked.Increment(ref calledCount);
            }
        }

        public override string Header
        {
            get
            {
                return "FT_CBetIP";
            }
        }

        public override string SearchTerms { get { return "FT_CBetIP"; } }

        public override string UserStatname
        {
            get { return "flat_turn_cbet_ip"; }
        }

        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }
        public override string NumericalSortKey1 { get { return "551"; } }

        public override string HeaderMouseOverText
        {
            get { return "How often this player flats your TURN Continuation Bet/Semi-Bluff (In Position)"; }
        }

        public override string MouseOverText
        {
            get
            {
                return "How often this player flats your TURN Continuation Bet/Semi-Bluff" +
                    "\r Faced: " + facedCount.ToString() + "\r Flatted: " + calledCount.ToString();
            }
        }

        public override object Value
        {
            // Scaled by 0.1, so 3 flats from 12 faced gives 3 × 0.1 / 12 = 0.025; decimal.MinValue
            // is returned when nothing was faced.
            get { return facedCount > 0 ? ((decimal)calledCount * 0.1M) / ((decimal)facedCount) : decimal.MinValue;  }
        }

        public override object Denominator
        {
            get { return (facedCount); }
        }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage;  } }

        public override object Clone()
        {
            // Starts from zero counts instead of copying this instance.
            return new StatCallTurnCBetIP();
        }
    }
}
