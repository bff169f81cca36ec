/*
 * Supplies DHPercentageStat's tests: CouldOccur takes hands where Couldcoldcall is set, Occured
 * those where Didcoldcall is set.
 */
namespace SelvoLio.DH2.Stats
{
    [DHStat("ColdCall")]
    public class ColdCallStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey => "W_ColdCall";

        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            return playerHand.Couldcoldcall;
        }

        protected override bool Occured(DHPlayerHand playerHand)
        {
            return playerHand.Didcoldcall;
        }
    }
}
