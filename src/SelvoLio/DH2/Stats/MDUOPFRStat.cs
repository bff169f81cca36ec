/*
 * Percentage stat built on DHPercentageStat's two predicates. A hand counts when it is not a walk,
 * a raise was possible, the pot was unopened and the position passes IsMP. It occurs when the
 * player also raised first preflop.
 */
namespace SelvoLio.DH2.Stats
{
    [DHStat("MDUOPFR")]
    public class MDUOPFRStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey
        {
            get { return Strings.StatNameMDUOPFR; }
        }

        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            return !playerHand.IsWalkHand && !playerHand.NoRaisePossible && playerHand.IsUnopened && playerHand.Position.IsMP();
        }

        protected override bool Occured(DHPlayerHand playerHand)
        {
            return playerHand.DidPFR && playerHand.IsUnopened && playerHand.Position.IsMP();
        }
    }
}
