/*
 * Percentage of hands in which the player raised first preflop, with walks and hands where no
 * raise was possible excluded, expressed through DHPercentageStat's CouldOccur and Occured
 * predicates.
 */
namespace SelvoLio.DH2.Stats
{
    [DHStat("PFR")]
    public class PFRStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey 
        { 
            get { return Strings.StatNamePFR; } 
        }

        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            return !playerHand.IsWalkHand && !playerHand.NoRaisePossible;
        }

        protected override bool Occured(DHPlayerHand playerHand)
        {
            return playerHand.DidPFR;
        }
    }
}
