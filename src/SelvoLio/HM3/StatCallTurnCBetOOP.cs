/*
 * Counts flat calls of turn continuation bets only on hands where CheckTurn is true, the
 * out-of-position half of the overall flat-turn stat. Each qualifying hand raises the faced count,
 * and a call also raises the called count. Value, Denominator and MouseOverText read those two
 * counters.
 */
namespace SelvoLio.HM3
{
    public class StatCallTurnCBetOOP : StatBase
    {
        private int facedCount;

        private int calledCount;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // This is the reverse of the in-position stat's !CheckTurn test, so the two stats
            // together cover every turn continuation bet faced.
            if (playerhand.FacingTurnContinuationBet && playerhand.CheckTurn)
            {
                // The faced count rises before the call test, so calledCount cannot pass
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
                return "FT_CBetOOP";
            }
        }

        public override string SearchTerms { get { return "FT_CBetOOP"; } }
        public override string UserStatname 
        { 
            get { return "flat_turn_cbet_oop"; } 
        }

        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }
        public override string NumericalSortKey1 { get { return "550"; } }

        public override string HeaderMouseOverText
        {
            get { return "How often this player flats your TURN Continuation Bet/Semi-Bluff (Out of Position)"; }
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
            // 2 flats from 10 faced gives 2 × 0.1 / 10 = 0.02; with no bets faced,
            // decimal.MinValue comes back instead of a ratio.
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
            // Returns a zeroed instance; counts are not cloned.
            return new StatCallTurnCBetOOP();
        }
    }
}
