/*
 * Relates river-call results to the amount called. Hands where the player called the river without
 * raising or checking there add the call amount to the denominator, and winning ones add a
 * computed amount to the numerator.
 */
using System;
using SelvoLio.Stats;
using SelvoLio.Extensions;

namespace SelvoLio.PT4
{
    class StatRiverCallEff : StatBase
    {
        decimal riverCallAmountTotal = 0;
        decimal riverCallcount = 0;

        public override object Value { get { return SafeDivide(riverCallAmountTotal, riverCallcount); ; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Decimal; } }
        public override void ProcessPlayerHand(ILeakBusterHand currentHand)
        {
            // A single river raise or check by the player excludes the hand.
            if (currentHand.RiverCallCount() > 0
                && currentHand.RiverRaiseCount() + currentHand.CheckedRiverActionCount() == 0)
            {

                // The denominator sums amounts spent, not hands.
                riverCallcount +=currentHand.CallRiverAmountSpent();

                if (currentHand.DidWinTheGivenAmountFromRiverCall())
                {
                    // Example: spent 10, with net 15, river-call win 20 and collected 30, adds 15
                    // + 20 + 30 − 10 = 55.
                    riverCallAmountTotal += (currentHand.NetAmountWon + currentHand.WonAmountInRiverCall() +
                                                currentHand.AmountCollected() - currentHand.CallRiverAmountSpent());
                }
            }
        }
    }
}
