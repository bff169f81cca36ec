/*
 * Tracks delayed turn betting on heads-up turns: the player checked the flop while a continuation
 * bet was available and untaken, exactly two players saw the turn, and the count is whether the
 * player then bet the turn. ProcessPlayerHand feeds two counters that Value divides and
 * Denominator exposes as the sample size, with Decimal.MinValue returned when nothing has been
 * counted. Clone supplies a fresh zeroed instance.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Stat object modeled for shorthand lz_DTrCB
    /// </summary>
    public class StatDelayedTurnCBetHU : StatBase
    {
        private int occurrences;
        private int opportunities;

        /// <summary>
        /// The exit test groups two reasons to skip: a turn action string other than "C" or "X"
        /// without a turn bet, or any number of turn players other than 2, so a three-way turn is
        /// skipped even when the player bet it.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // DelTrnCB - Delayed Turn C-Bet
            if (!playerhand.SawTurn || !playerhand.FlopContinuationBetPossible || playerhand.FlopContinuationBetMade ||
                !(playerhand.FlopActionsString == "X") || ((!(playerhand.TurnActionsString == "C") &&
                                                            !(playerhand.TurnActionsString == "X") &&
                                                            !playerhand.BetTurn) ||
                                                           (playerhand.NumberOfPlayersSawTurn != 2))) return;

            // Opportunities are counted before the bet check, so every qualifying hand widens the
            // denominator whether or not the turn was bet.
            Interlocked.Increment(ref opportunities);
            if (!playerhand.BetTurn) return;

            Interlocked.Increment(ref occurrences);
        }

        public override string Header
        {
            get { return "Del.TCBHU"; }
        }

        public override string SearchTerms
        {
            get { return "lz_DTrCB, dzTrCB, dz_TrCB, DelTCB, DelT_CB, Del_TCB, Del_T_CB, LZDelTrnCB, LZDel_Trn_CB, DelTrnCB"; }
        }

        public override string UserStatname
        {
            get { return "Delayed Turn C-Bet HU"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.ContinuationBet; }
        }

        /// <summary>
        /// Shares the sort key DT20 with the general delayed turn c-bet stat.
        /// </summary>
        public override string NumericalSortKey1
        {
            get { return "DT20"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Delayed Turn C-Bet - Heads Up"; }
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
            return new StatDelayedTurnCBetHU();
        }
    }
}
