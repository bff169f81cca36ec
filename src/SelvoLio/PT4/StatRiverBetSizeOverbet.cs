/*
 * Of the hands where the player bet the river, reports the share where the bet was larger than the
 * pot.
 */
using SelvoLio.Stats;
using SelvoLio.Extensions;
namespace SelvoLio.PT4
{
    class StatRiverBetSizeOverbet : StatBase
    {

        decimal overbetcount = 0; 
        decimal riverbetntot = 0; 

        public override object Value { get { return SafeDivide(overbetcount, riverbetntot); } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override void ProcessPlayerHand(ILeakBusterHand currentHand)
        {
            if (currentHand.IDidBetRiver())
                {
                    riverbetntot++;
                    // The size must be strictly above 100. A bet of exactly pot size counts in the
                    // total but not as an overbet.
                    if (currentHand.RiveWinPlayerBetsizePotPercentage() > 100)
                    {
                        overbetcount++;
                    }
                }
            }
        }
    }
