/*
 * Reports flop check-raises as a share of the hands where the DidOppAggroFlopCheckRaise extension
 * marks a chance to check-raise.
 */
using SelvoLio.Stats;
using SelvoLio.Extensions;
namespace SelvoLio.PT4
{
    class StatFlopCheckRaise : StatBase
    {
        decimal CheckRaise = 0;
        decimal Count = 0;

        public override object Value { get { return SafeDivide(CheckRaise, Count); ; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override void ProcessPlayerHand(ILeakBusterHand currentHand)
        {
            // Hands without that chance are skipped, so DidFlopCheckRaise on them is never read.
            if (currentHand.DidOppAggroFlopCheckRaise() == true)
            {
                Count++;
                if (currentHand.DidFlopCheckRaise() == true)
                {
                    CheckRaise++;
                }
            }
        }
    }
}
