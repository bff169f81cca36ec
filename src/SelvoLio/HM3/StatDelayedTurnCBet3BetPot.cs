/*
 * Measures how often a player who checked the flop with a continuation bet available, and did not
 * make it, then bets the turn, limited to pots where the player three-bet or four-bet. Each
 * processed hand may raise the opportunity count and, if the turn was bet, the occurrence count,
 * and Value turns the pair into a fraction. Clone hands back a new instance with both counters at
 * zero rather than a copy.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Stat object modeled for shorthand lz_DTrCB/3bPot
    /// </summary>
    public class StatDelayedTurnCBet3BetPot : StatBase
    {
        private int opportunities;
        private int occurrences;

        /// <summary>
        /// A hand is an opportunity only if the player saw the turn, the flop action string is
        /// exactly "X", and the player three-bet or four-bet; a hand with turn string "CR" and no
        /// turn bet is dropped, while one with a turn bet stays whatever that string holds.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // DelTrnCB - Delayed Turn C-Bet on a 3Bet Pot
            if (!playerhand.SawTurn || !playerhand.FlopContinuationBetPossible || playerhand.FlopContinuationBetMade ||
                !(playerhand.FlopActionsString == "X") || ((!(playerhand.TurnActionsString == "C") &&
                                                            !(playerhand.TurnActionsString == "X") &&
                                                            !playerhand.BetTurn) ||
                                                           (!playerhand.DidThreeBet && !playerhand.DidFourBet))) return;
            // Interlocked makes the increment atomic so concurrent calls do not lose counts.
            Interlocked.Increment(ref opportunities);
            if (!playerhand.BetTurn) return;

            Interlocked.Increment(ref occurrences);
        }

        public override string Header
        {
            get { return "Del.TCB.3B"; }
        }

        public override string SearchTerms
        {
            get { return "lz_DTrCB, dzTrCB, dz_TrCB, DelTCB, DelT_CB, Del_TCB, Del_T_CB, LZDelTrnCB, LZDel_Trn_CB, DelTrnCB"; }
        }

        public override string UserStatname
        {
            get { return "Delayed Turn C-Bet Pot"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.ContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            get { return "DT22"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Delayed Turn C-Bet On A 3Bet Pot"; }
        }

        public override string MouseOverText
        {
            get { return "Shorthand: lz_DTrCB/3bPot\r\nOccurrences / Opportunities\r\n" + occurrences.ToString() +
                "/" + opportunities.ToString(); }
        }

        public override object Value
        {
            get
            {
                // Decimal.MinValue marks a stat with no opportunities; 2 turn bets over 5
                // opportunities gives 0.4.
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
            return new StatDelayedTurnCBet3BetPot();
        }
    }
}
