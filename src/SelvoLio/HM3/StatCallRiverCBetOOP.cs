
/*
 * Computes how often the player called a river continuation bet, counting only hands where
 * CheckRiver is true. Each hand passed to ProcessPlayerHand can raise an opportunity counter and a
 * call counter. Value, Denominator and MouseOverText read those counters afterwards. Clone starts
 * again from zero counts.
 */
namespace SelvoLio.HM3
{
    public class StatCallRiverCBetOOP : StatBase
    {
        int checkFacingRiverBet = 0;
        int facingRiverBetAndCall = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // CheckRiver must be true here, so no hand is counted by both this stat and the IP
            // stat.
            if (playerhand.FacingRiverContinuationBet && playerhand.CheckRiver)
            {
                System.Threading.Interlocked.Increment(ref checkFacingRiverBet);
                // A call is counted only inside an opportunity, so facingRiverBetAndCall never
                // exceeds checkFacingRiverBet and Value stays between 0 and 1.
                if (playerhand.CalledRiverContinuationBet)
                {
                    System.Threading.Interlocked.Increment(ref facingRiverBetAndCall);
                }
            }
        }
        public override string Header => "Call River Double Barrel OOP";

        public override string SearchTerms => "CBetDouble,CallCBetDouble,CBet,CallCBet";

        public override string UserStatname => "CallRiverContBetOOP";

        public override StatCategories Category => StatCategories.vsContinuationBet;

        public override string NumericalSortKey1 => "NC_STV_0810";

        public override string HeaderMouseOverText => "Fold or call vs double barrel when you are out of position";

        public override string MouseOverText =>
            $"Times you were facing a double barrel: {checkFacingRiverBet} vs. times you called: {facingRiverBetAndCall}";

        /// <summary>
        /// For example, 5 calls out of 20 opportunities gives 0.25. Zero opportunities gives
        /// decimal.MinValue.
        /// </summary>
        public override object Value =>
            checkFacingRiverBet > 0 ? (decimal)facingRiverBetAndCall * 1.0m / checkFacingRiverBet : decimal.MinValue;

        public override object Denominator => checkFacingRiverBet;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone() => new StatCallRiverCBetOOP();
    }
}
