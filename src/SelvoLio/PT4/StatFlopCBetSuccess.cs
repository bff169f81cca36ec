/*
 * Measures how often a flop continuation bet that was made got through, as successes over bets
 * made.
 */
using SelvoLio.PT4;
using SelvoLio.Stats;
using SelvoLio.Extensions;

namespace SelvoLio.PT4
{
    class StatFlopCBetSuccess : StatBase
    {
        decimal CBetmadeSuccess = 0;
        decimal CBetmade = 0;

        public override object Value { get { return SafeDivide(CBetmadeSuccess, CBetmade); ; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override void ProcessPlayerHand(ILeakBusterHand currentHand)
        {
            if (currentHand.FlopContinuationBetMade == true)
            {
                CBetmade++;

                // A success needs the bet not to face a raise and no turn action to follow. A bet
                // that reaches turn action is a failure even if no raise came.
                if (!currentHand.FlopFacingRaise && !currentHand.HasSawTurnAction())
                {
                    CBetmadeSuccess++;
                }
            }
    
        }
    }
}
