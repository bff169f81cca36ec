/*
 * Computes the big blind's fold rate against an opponent raise that OppRaisedFoldableSteal reports
 * as a foldable steal. It divides folds by such chances.
 */
using SelvoLio.Stats;
using SelvoLio.Extensions;
namespace SelvoLio.PT4
{
    class StatFoldStealBB: StatBase
    {
        decimal Foldstealtobbwin = 0;
        decimal Foldstealtobbcount = 0;

        public override object Value { get { return SafeDivide(Foldstealtobbwin, Foldstealtobbcount); ; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override void ProcessPlayerHand(ILeakBusterHand currentHand)
        {
            // Both tests are extensions. StatFoldStealSB counts the small-blind seat with the same
            // pattern.
            if (currentHand.OppRaisedFoldableSteal() && currentHand.IsInBigBlind())
            {
                Foldstealtobbcount++;
                // A fold is scored only for a hand already counted as a chance, so the rate stays
                // within 0 to 1.
                if (currentHand.IFoldedFoldableStealBB())
                {
                    Foldstealtobbwin++;
                }
            }
            
        }
    }
}
