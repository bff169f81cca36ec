/*
 * Tracks how often the player, out of position, bet the turn after the flop continuation-bet flag
 * shows the opponent checked. It counts only hands with a recorded first three-bet position type.
 * ProcessPlayerHand filters each hand and updates a denominator and, on a turn bet, a numerator,
 * and Value divides them. Its FirstThreebetPositionType test is the exact opposite of the one in
 * StatTurnBetAfterMissedFlopCBetRaisedPotOOP, so the two split the same out-of-position hands
 * between them.
 */
using SelvoLio.HM3;
using LeakBusterCommon;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Out-of-position turn bet rate after the opponent checked back the flop, restricted to hands
    /// where FirstThreebetPositionType is anything other than NoPositionType (no 3-bet).
    /// </summary>
    public class StatTurnBetAfterMissedFlopCBet3BPotOOP : StatBase
    {
        private int _turn_bet_after_flop_cbet_OOP_3b_denom = 0;
        private int _turn_bet_after_flop_cbet_OOP_3b_num = 0;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // All three conditions must hold: the hand saw the flop, the out-of-position checked
            // flag is set, and the three-bet position type is anything but NoPositionType.
            if (playerhand.SawFlop ==true && (playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition && playerhand.FirstThreebetPositionType != (short)PositionType.NoPositionType))
            {
                Interlocked.Increment(ref _turn_bet_after_flop_cbet_OOP_3b_denom);
                // Checked only inside the qualifying branch, so the numerator stays at or below
                // the denominator.
                if (playerhand.BetTurn)
                {
                    Interlocked.Increment(ref _turn_bet_after_flop_cbet_OOP_3b_num);
                }
            }


        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "T Bet Mssd CBet 3Bett"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Turn Bet missed flop c-Bet raised pot"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TurnBetMissedCBet3Bet"; }

        }



        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsMissedCbet; }
        }

        public override string NumericalSortKey1 // use this key to get numbers to sort brackets correctly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return LeakBusterCommon.StatStrings.x202; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ("Turn Bet After Missed Flop c-Bet 3Bet Pot OOP"); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (""); }

        }


        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                // Example: 5 qualifying hands with 2 turn bets give 0.4. Zero qualifying hands
                // return decimal.MinValue instead of dividing.
                return (_turn_bet_after_flop_cbet_OOP_3b_denom > 0) ? (decimal)_turn_bet_after_flop_cbet_OOP_3b_num * 1.0m / (decimal)_turn_bet_after_flop_cbet_OOP_3b_denom : decimal.MinValue;

            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Count of qualifying hands, the divisor used by Value.
                return _turn_bet_after_flop_cbet_OOP_3b_denom;

            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }


        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }// override show decimal places correctly as percentages
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns an empty instance; accumulated counts are not carried over.
            return new StatTurnBetAfterMissedFlopCBet3BPotOOP();
        }
    }
}
