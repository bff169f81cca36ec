/*
 * Overrides the two tests of DHPercentageStat: CouldOccur accepts unopened hands with
 * Position.IsBTN() true that are not walks and allow a raise, and Occured accepts unopened IsBTN()
 * hands where DidPFR holds.
 */
namespace SelvoLio.DH2.Stats
{
    [DHStat("BTUOPFR")]
    public class BTUOPFRStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey => "W_BTUOPFR";

        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            return playerHand.IsWalkHand == false &&
                   playerHand.NoRaisePossible == false &&
                   playerHand.IsUnopened == true &&
                   playerHand.Position.IsBTN() == true;
        }

        protected override bool Occured(DHPlayerHand playerHand)
        {
            return playerHand.DidPFR == true &&
                   playerHand.IsUnopened == true &&
                   playerHand.Position.IsBTN() == true;
        }
    }
}
