/*
 * Reports how often the big blind three-bet against an opponent raise that OppRaisedFoldableSteal
 * reports as a foldable steal, as three-bets over such chances.
 */
using SelvoLio.Stats;
using SelvoLio.Extensions;
namespace SelvoLio.PT4
{
    class StatRaiseStealBB : StatBase
    {

        decimal threeBet = 0;
        decimal Raisecount = 0;

        public override object Value { get { return SafeDivide(threeBet, Raisecount); ; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override void ProcessPlayerHand(ILeakBusterHand currentHand)
        {
            if ((currentHand.OppRaisedFoldableSteal()) && currentHand.IsInBigBlind())
            {
                Raisecount++;
                // DidThreeBet is read only for a counted chance, so the numerator never exceeds
                // the denominator.
                if (currentHand.DidThreeBet)
                {
                    threeBet++;
                }
            }

        }
    }
}
