/*
 * Counts flop hands where a continuation bet was possible and how many of them had one made, and
 * reports made over possible as a percentage.
 */
using SelvoLio.Stats;
namespace SelvoLio.PT4
{
    class StatFlopCBet : StatBase
    {
        decimal count = 0;
        decimal countwincbets = 0;

        public override object Value { get { return SafeDivide(count, countwincbets); ; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override void ProcessPlayerHand(ILeakBusterHand currentHand)
        {
            // Only a possible chance raises the denominator, so a made flag without one is never
            // counted.
            if (currentHand.FlopContinuationBetPossible) 
            {
                countwincbets++;
                if (currentHand.FlopContinuationBetMade)
                {
                    count++; 
                }
            }
            
        }
    }
}
