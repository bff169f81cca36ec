/*
 * Counts, among three-bet or four-bet pots where the player passed on an available flop
 * continuation bet, checked the flop, and had turn action string exactly "C", how often the hand
 * ended before the river for that player. Opportunities and occurrences are two counters updated
 * only by ProcessPlayerHand, and Value reports their ratio as a percentage. MouseOverText returns
 * an empty string, so no counts appear there. Clone returns a new instance with zero counts.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Stat object modeled for shorthand lz_DTrCB/3bPot
    /// </summary>
    public class StatDelayedTurnCBet3BetPotSuccess : StatBase
    {
        private int opportunities;
        private int occurrences;

        /// <summary>
        /// The turn string must equal "C" exactly, so a hand with "X" or a turn bet never enters
        /// this stat, unlike the non-success variant.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // DelTrnCB - Delayed Turn C-Bet on a 3Bet Pot
            if (!playerhand.SawTurn || !playerhand.FlopContinuationBetPossible || playerhand.FlopContinuationBetMade ||
                !(playerhand.FlopActionsString == "X") || !(playerhand.TurnActionsString == "C") ||
                (!playerhand.DidThreeBet && !playerhand.DidFourBet)) return;

            Interlocked.Increment(ref opportunities);
            // A hand that reaches the river stays an opportunity but adds no occurrence; 4
            // opportunities with 1 stopped before the river yields a Value of 0.25.
            if (playerhand.SawRiver || !(playerhand.TurnActionsString == "C"))
                return;

            Interlocked.Increment(ref occurrences);
        }

        public override string Header
        {
            get { return "Del.TCB3S"; }
        }

        public override string SearchTerms
        {
            get { return "lz_DTrCB, dzTrCB, dz_TrCB, DelTCB, DelT_CB, Del_TCB, Del_T_CB, LZDelTrnCB, LZDel_Trn_CB, DelTrnCB"; }
        }

        public override string UserStatname
        {
            get { return "Delayed Turn C-Bet 3bet Pot Succ"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.CBetSuccess; }
        }

        public override string NumericalSortKey1
        {
            get { return "DT24"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Delayed Turn C-Bet 3bet Pot Success"; }
        }

        public override string MouseOverText
        {
            get { return ""; }
        }

        public override object Value
        {
            get
            {
                if (opportunities > 0)
                    return (Decimal)occurrences * 1.0M / (Decimal)opportunities;
                else
                    return Decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return opportunities;
            }
        }

        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        // Must always remember to override
        public override Object Clone()
        {
            return new StatDelayedTurnCBet3BetPotSuccess();
        }
    }
}
