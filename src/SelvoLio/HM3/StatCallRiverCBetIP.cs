
/*
 * Computes how often the player called a river continuation bet, counting only hands where
 * CheckRiver was false. Hands are passed one at a time to ProcessPlayerHand, which updates two
 * counters. Value, Denominator and MouseOverText read those counters later. Clone returns a fresh
 * instance whose counters start at zero, so it copies no counts.
 */
namespace SelvoLio.HM3
{
    public class StatCallRiverCBetIP : StatBase
    {
        int checkFacingRiverBet = 0;
        int facingRiverBetAndCall = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand counts only when it faces the river continuation bet and CheckRiver is false,
            // which is the opposite CheckRiver filter from the OOP stat.
            if (playerhand.FacingRiverContinuationBet && !playerhand.CheckRiver)
            {
                // Interlocked keeps increments from being lost when several hands update one
                // instance at the same time.
                System.Threading.Interlocked.Increment(ref checkFacingRiverBet);
                if (playerhand.CalledRiverContinuationBet)
                {
                    System.Threading.Interlocked.Increment(ref facingRiverBetAndCall);
                }
            }
        }
        public override string Header => "Call River Double Barrel IP";

        public override string SearchTerms => "CBetDouble,CallCBetDouble,CBet,CallCBet";

        public override string UserStatname => "CallRiverContBetIP";

        public override StatCategories Category => StatCategories.vsContinuationBet;

        public override string NumericalSortKey1 => "NC_STV_0800";

        public override string HeaderMouseOverText => "Fold or call vs double barrel when you are in position";

        public override string MouseOverText =>
            $"Times you were facing a double barrel: {checkFacingRiverBet} vs. times you called: {facingRiverBetAndCall}";

        /// <summary>
        /// Value is calls divided by opportunities, so 3 calls in 12 spots gives 0.25. With no
        /// opportunities it returns decimal.MinValue rather than dividing by zero.
        /// </summary>
        public override object Value =>
            checkFacingRiverBet > 0 ? (decimal)facingRiverBetAndCall * 1.0m / checkFacingRiverBet : decimal.MinValue;

        public override object Denominator => checkFacingRiverBet;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone() => new StatCallRiverCBetIP();
    }
}
