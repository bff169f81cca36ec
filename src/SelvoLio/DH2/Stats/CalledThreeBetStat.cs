/*
 * Supplies DHPercentageStat's tests: CouldOccur takes hands where Facedthreebetpreflop is set, and
 * Occured takes those where Calledthreebetpreflop is set.
 */
namespace SelvoLio.DH2.Stats
{
    [DHStat("CalledThreeBet")]
    public class CalledThreeBetStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey => "W_CalledThreeBet";

        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            return playerHand.Facedthreebetpreflop;
        }

        protected override bool Occured(DHPlayerHand playerHand)
        {
           return playerHand.Calledthreebetpreflop;
        }
    }
}
