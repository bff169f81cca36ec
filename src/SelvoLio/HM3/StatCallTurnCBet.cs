/*
 * Counts how often a player flat-calls a turn continuation bet out of all the turn continuation
 * bets they face, with no split by position. ProcessPlayerHand raises the faced count on every
 * such hand and raises the called count only when the player also called. Value and MouseOverText
 * read the two counters.
 */
namespace SelvoLio.HM3
{
    public class StatCallTurnCBet : StatBase
    {
        private int facedCount;

        private int calledCount;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if(playerhand.FacingTurnContinuationBet)
            {
                // The faced count rises before the call test, so calledCount can never pass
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
                return "FT_CBet";
            }
        }

        public override string SearchTerms { get { return "FT_CBet"; } }
        public override string UserStatname 
        { 
            get { return "flat_turn_cbet"; } 
        }

        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }
        public override string NumericalSortKey1 { get { return "550"; } }

        public override string HeaderMouseOverText
        {
            get { return "How often this player flats your TURN Continuation Bet/Semi-Bluff"; }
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
            // With 4 flats out of 20 faced, this gives 4 × 0.1 / 20 = 0.02. With nothing faced it
            // returns decimal.MinValue, not zero.
            get { return facedCount > 0 ? ((decimal)calledCount * 0.1M) / ((decimal)facedCount) : decimal.MinValue;  }
        }

        public override object Denominator
        {
            // A boxed int count of faced bets, unlike the four-value tuple the three-bet range
            // stats return.
            get { return (facedCount); }
        }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage;  } }

        public override object Clone()
        {
            return new StatCallTurnCBet();
        }
    }
}
