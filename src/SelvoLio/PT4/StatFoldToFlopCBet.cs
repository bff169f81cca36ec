/*
 * Reports how often the player folded when facing a flop continuation bet, as folds over hands
 * facing one.
 */
using SelvoLio.Stats;
namespace SelvoLio.PT4
{
    class StatFoldToFlopCBet : StatBase
    { 

        decimal win = 0;
        decimal totalcount = 0;

        public override object Value { get { return SafeDivide(win, totalcount); ; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override void ProcessPlayerHand(ILeakBusterHand currentHand)
        {
            if (currentHand.FacingFlopContinuationBet)
            {
                totalcount++;
                // The fold flag is read only for hands that faced the bet, so the ratio cannot
                // pass 100%.
                if (currentHand.FoldedToFlopContinuationBet)
                {
                        win++;
                }
            }
        }
    }
}
