/*
 * Works like the plain flop continuation-bet ratio, but limited to hands out of position on the
 * flop. It reports made continuation bets over possible ones.
 */
using SelvoLio.PT4;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
    class StatFlopCBetOOP : StatBase
    {
        decimal countwincbets = 0;
        decimal count = 0;

        public override object Value { get { return SafeDivide(count, countwincbets); ; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override void ProcessPlayerHand(ILeakBusterHand currentHand)
        {
            // Both flags must hold, so in-position chances add nothing to either counter.
            if (currentHand.FlopContinuationBetPossible && currentHand.OutOfPositionOnFlop)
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
