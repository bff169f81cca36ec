/*
 * Tracks how often the player folded after facing a flop raise, as folds over hands where
 * FlopFacingRaise was set.
 */
using SelvoLio.Stats;
namespace SelvoLio.PT4
{
    class StatFlopvsRaiseFold : StatBase
    {

        decimal FoldedtoRaiseFlop = 0; 
        decimal FacingRaise = 0; 

        public override object Value {
            get { return SafeDivide(FoldedtoRaiseFlop, FacingRaise); }
        }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override void ProcessPlayerHand(ILeakBusterHand currentHand)
        {
            if (currentHand.FlopFacingRaise == true)
            { 
                FacingRaise++;
                // FlopFacingRaiseFold is read only inside the facing-raise branch, so the
                // numerator never exceeds the denominator.
                if (currentHand.FlopFacingRaiseFold == true)
                {
                    FoldedtoRaiseFlop++;
                }
            }
        }
    }
}
