/*
 * Scores heads-up turns where the player checked the flop despite an available, untaken
 * continuation bet and then had turn action string exactly "C", counting how many of those hands
 * ended for the player before the river. The two counters are raised only inside ProcessPlayerHand
 * and read by Value and Denominator, while MouseOverText returns an empty string. Clone makes a
 * new instance with both counters at zero.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Stat object modeled for shorthand DZ_SCB/HU/Succ
    /// </summary>
    public class StatDelayedTurnCBetHUSuccess : StatBase
    {
        private int occurrences; // DelTrnCB - Delayed Turn C-Bet Heads-Up Success - successes
        private int opportunities;        // DelTrnCB - Delayed Turn C-Bet Heads-Up Success - called flops

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Any one failed condition returns before either counter moves, so a hand with three
            // players on the turn or a turn string such as "X" adds nothing.
            if (!playerhand.SawTurn || !playerhand.FlopContinuationBetPossible || playerhand.FlopContinuationBetMade ||
                !(playerhand.FlopActionsString == "X") || !(playerhand.TurnActionsString == "C") ||
                (playerhand.NumberOfPlayersSawTurn != 2)) return;

            Interlocked.Increment(ref opportunities);
            // A hand whose player saw the river remains in the denominator only; 3 such hands out
            // of 5 opportunities leave 2 occurrences and a Value of 0.4.
            if (playerhand.SawRiver || !(playerhand.TurnActionsString == "C"))
                return;

            Interlocked.Increment(ref occurrences);
        }

        public override string Header
        {
            get { return "Del.TCBS"; }
        }

        public override string SearchTerms
        {
            get { return "lz_DTrCB, dzTrCB, dz_TrCB, DelTCB, DelT_CB, Del_TCB, Del_T_CB, LZDelTrnCB, LZDel_Trn_CB, DelTrnCB"; }
        }

        public override string UserStatname
        {
            get { return "Delayed Turn C-Bet Succ HU"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.CBetSuccess; }
        }

        public override string NumericalSortKey1
        {
            // DT22 is also the sort key of the three-bet pot delayed turn c-bet stat.
            get { return "DT22"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Delayed Turn C-Bet Success - Heads-Up"; }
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
            return new StatDelayedTurnCBetHUSuccess();
        }
    }
}
