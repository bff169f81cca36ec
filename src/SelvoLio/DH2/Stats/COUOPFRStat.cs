/*
 * Overrides the two tests of DHPercentageStat: CouldOccur accepts unopened hands with
 * Position.IsCO() true that are not walks and allow a raise, and Occured accepts unopened IsCO()
 * hands where DidPFR holds.
 */
namespace SelvoLio.DH2.Stats
{
    [DHStat("COUOPFR")]
    public class COUOPFRStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey => "W_COUOPFR";

        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            return playerHand.IsWalkHand == false &&
                   playerHand.NoRaisePossible == false &&
                   playerHand.IsUnopened == true &&
                   playerHand.Position.IsCO() == true;
        }

        protected override bool Occured(DHPlayerHand playerHand)
        {
            return playerHand.DidPFR == true &&
                   playerHand.IsUnopened == true &&
                   playerHand.Position.IsCO() == true;
        }
    }
}
