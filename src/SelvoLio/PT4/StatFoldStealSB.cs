/*
 * Computes the small blind's fold rate against an opponent raise that OppRaisedFoldableSteal
 * reports as a foldable steal. It divides folds by such chances.
 */
using SelvoLio.Stats;
using SelvoLio.Extensions;
namespace SelvoLio.PT4
{
    class StatFoldStealSB : StatBase
    {
        decimal foldstealtosbwin = 0;
        decimal foldstealtosbcount = 0;

        public override object Value { get { return SafeDivide(foldstealtosbwin, foldstealtosbcount); ; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override void ProcessPlayerHand(ILeakBusterHand currentHand)
        {
            // Both tests are extensions. StatFoldStealBB counts the big-blind seat with the same
            // pattern.
            if (currentHand.OppRaisedFoldableSteal() && currentHand.IsInSmallBlind())
            {
                foldstealtosbcount++;
                // A fold is scored only for a hand already counted as a chance, so the rate stays
                // within 0 to 1.
                if (currentHand.IFoldedFoldableStealSB())
                {
                    foldstealtosbwin++;
                }
            }
            
        }
    }
}
