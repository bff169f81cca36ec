/*
 * Measures postflop aggression in pots with no preflop raise or three-bet. Each of flop, turn and
 * river on which the player saw action counts as one chance. A chance scores when that street's
 * action string contains B or R.
 */
using System;
using System.Linq;
using SelvoLio.Stats;
using SelvoLio.Extensions;

namespace SelvoLio.PT4
{
    class StatFreeplayAggressionPercentage : StatBase
    {
        decimal aggressiveactiontotal = 0;
        decimal agressiveactioncount = 0;

        public override object Value { get { return SafeDivide(aggressiveactiontotal, agressiveactioncount); ; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override void ProcessPlayerHand(ILeakBusterHand currentHand)
        {
            // Any recorded first raiser or first three-bettor position makes the hand return
            // before counting. FirstThreebetPositionType is cast to PositionType for the
            // comparison.
            if ((currentHand.FirstRaiserPositionType) != PositionType.NoPositionType || ((PositionType)currentHand.FirstThreebetPositionType) != PositionType.NoPositionType)
            { return; }

            if (currentHand.HasSawFlopAction())
            {
                agressiveactioncount++;
                // Example: seeing flop and turn action, with B only in the flop string, adds 2
                // chances and 1 score, which is 50% for that hand alone.
                if (currentHand.FlopActionsString.Contains("B") || (currentHand.FlopActionsString.Contains("R")))
                {
                    aggressiveactiontotal++;
                }
            }
            // The streets are checked independently, so one hand can add up to three chances.
            if (currentHand.HasSawTurnAction())
            {
                agressiveactioncount++;
                if (currentHand.TurnActionsString.Contains("B") || (currentHand.TurnActionsString.Contains("R")))
                {
                    aggressiveactiontotal++;
                }
            }
            if (currentHand.HasSawRiverAction())
            {
                agressiveactioncount++;
                if (currentHand.RiverActionsString.Contains("B") || (currentHand.RiverActionsString.Contains("R")))
                {
                    aggressiveactiontotal++;
                }
            }
        }
    }
}
