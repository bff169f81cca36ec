/*
 * Measures river aggression as hands where the player bet or raised on the river, over hands where
 * the player saw river action.
 */
using SelvoLio.Stats;
using SelvoLio.Extensions;
namespace SelvoLio.PT4
{
    class StatRiverAggPct : StatBase
    {

        decimal RiverBetntot = 0; 
        decimal RiverActions = 0; 

        public override object Value {
            get { return SafeDivide(RiverBetntot, RiverActions); } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override void ProcessPlayerHand(ILeakBusterHand currentHand)
        {
            if (currentHand.HasSawRiverAction())
            {
                RiverActions++;
                // A bet or any number of raises scores once, so a hand that both bets and raises
                // adds only 1.
                if (currentHand.IDidBetRiver() || currentHand.IRaisedRiverCount() > 0)
                {
                    RiverBetntot++;
                }
            }
        }
    }
}
