/*
 * Tracks how often the player bet the turn out of position after the opponent-checked flop
 * continuation-bet flag is set. It counts only hands whose first three-bet position type is
 * NoPositionType. Each qualifying hand raises the denominator once and, if BetTurn is set, the
 * numerator once, and Value reports their ratio. StatTurnBetAfterMissedFlopCBet3BPotOOP applies
 * the same filter with the opposite three-bet test, so a hand that saw the flop with this flag
 * lands in exactly one of the two.
 */
using SelvoLio.HM3;
using LeakBusterCommon;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Out-of-position turn bet rate after a missed flop continuation bet, limited to hands where
    /// FirstThreebetPositionType is NoPositionType (no 3-bet).
    /// </summary>
    public class StatTurnBetAfterMissedFlopCBetRaisedPotOOP : StatBase
    {
        private int _turn_bet_after_flop_cbet_OOP_denom = 0;
        private int _turn_bet_after_flop_cbet_OOP_num = 0;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Unlike StatTurnBetAfterMissedCBetRaisedPot, only the out-of-position flag qualifies
            // a hand here and SawFlop must also be true, so for the same hands these counts are a
            // subset of that stat's.
            if (playerhand.SawFlop == true && (playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition && playerhand.FirstThreebetPositionType == (short)PositionType.NoPositionType))
            {
                Interlocked.Increment(ref _turn_bet_after_flop_cbet_OOP_denom);
                if (playerhand.BetTurn)
                {
                    // The numerator moves only for qualifying hands, keeping Value between 0 and
                    // 1.
                    Interlocked.Increment(ref _turn_bet_after_flop_cbet_OOP_num);
                }
            }


        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "T Bet Mssd CBet Raised Pot"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "missed c-Bet raised pot"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TBetMissedfCBetRPot"; }

        }



        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsMissedCbet; }
        }

        public override string NumericalSortKey1 // use this key to get numbers to sort brackets correctly
        {
            // Same sort key entry as the other two missed continuation-bet stats.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return LeakBusterCommon.StatStrings.x202; }
        }


        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ("Turn bet percent after missed flop c-bet OOP heads up"); }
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

                // Example: 8 qualifying hands with 6 turn bets give 0.75. Without any qualifying
                // hand, the result is decimal.MinValue.
                return (_turn_bet_after_flop_cbet_OOP_denom > 0) ? (decimal)_turn_bet_after_flop_cbet_OOP_num * 1.0m / (decimal)_turn_bet_after_flop_cbet_OOP_denom : decimal.MinValue;

            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Qualifying hand count, the divisor in Value.
                return _turn_bet_after_flop_cbet_OOP_denom;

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
            // Counters start at zero in the new instance.
            return new StatTurnBetAfterMissedFlopCBetRaisedPotOOP();
        }
    }
}
