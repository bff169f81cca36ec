/*
 * Reports how often the small blind three-bet against an opponent raise that
 * OppRaisedFoldableSteal reports as a foldable steal, as three-bets over such chances.
 */
using SelvoLio.Stats;
using SelvoLio.Extensions;
namespace SelvoLio.PT4
{
    class StatRaiseStealSB : StatBase
    {
        decimal reraisestealSB = 0;
        decimal raisesteals = 0;

        public override object Value { get { return SafeDivide(reraisestealSB, raisesteals); ; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override void ProcessPlayerHand(ILeakBusterHand currentHand)
        {
            if ((currentHand.OppRaisedFoldableSteal()) && currentHand.IsInSmallBlind())
         {
                raisesteals++;
                // DidThreeBet is read only after both the steal and the seat test pass, so the
                // numerator never exceeds the denominator.
                if (currentHand.DidThreeBet)
                {
                    reraisestealSB++;
                }
            }
        }
    }
}
