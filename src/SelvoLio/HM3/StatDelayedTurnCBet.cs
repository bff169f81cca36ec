using System;
using System.Threading;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Stat object modeled for shorthand lz_DTrCB
    /// </summary>
    public class StatDelayedTurnCBet : StatBase
    {

        private int opportunities;
        private int occurrences;

        /// <summary>
        /// A hand qualifies only when the player saw the turn, had a flop continuation bet
        /// available, didn't make it, and checked the flop. Unless the player bet the turn, the turn
        /// action string must also be exactly "C" or "X"; any other string, including an empty one,
        /// excludes the hand.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // DelTrnCB - Delayed Turn C-Bet
            if (!playerhand.SawTurn || !playerhand.FlopContinuationBetPossible || playerhand.FlopContinuationBetMade ||
                !(playerhand.FlopActionsString == "X") || (!(playerhand.TurnActionsString == "C") &&
                                                           !(playerhand.TurnActionsString == "X") &&
                                                           !playerhand.BetTurn)) return;

            // Opportunities rise before the bet test, so every counted hand adds to the
            // denominator.
            Interlocked.Increment(ref opportunities);
            // Only a turn bet counts as an occurrence.
            if (!playerhand.BetTurn) return;

            Interlocked.Increment(ref occurrences);
        }

        public override string Header
        {
            get { return "Del.TCB"; }
        }

        public override string SearchTerms
        {
            get { return "lz_DTrCB, dzTrCB, dz_TrCB, DelTCB, DelT_CB, Del_TCB, Del_T_CB, LZDelTrnCB, LZDel_Trn_CB, DelTrnCB"; }
        }

        public override string UserStatname
        {
            get { return "Delayed Turn C-Bet"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.ContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            get { return "DT20"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Delayed Turn C-Bet"; }
        }

        public override string MouseOverText
        {
            get { return "Shorthand: lz_DTrCB\r\nOccurrences / Opportunities\r\n" + occurrences.ToString() +
                "/" + opportunities.ToString(); }
        }

        public override object Value
        {
            get
            {
                // With 0 opportunities this returns Decimal.MinValue as a "no data" marker. For
                // example, 4 bets in 10 chances gives 0.4.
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
                // Holds the number of qualifying hands behind the ratio.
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
            // A fresh instance starts at zero.
            return new StatDelayedTurnCBet();
        }
    }
}
