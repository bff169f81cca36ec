/*
 * Sorts each hand's response to a river check-raise into fold, call or raise, keeping one atomic
 * counter per response. Value is the fold share of all three as a double, and Denominator is their
 * sum. Hands with none of the three flags leave every counter untouched, and Clone returns a
 * zeroed instance.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRiverFoldToCheckRaise : StatBase
    {
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The else-if chain adds a hand to at most one counter. Fold wins over call, and call
            // over raise, when several flags are set.
            if (playerhand.RiverFoldvsCheckRaise)
                Interlocked.Increment(ref nCountFold);
            else if (playerhand.RiverCallvsCheckRaise)
                Interlocked.Increment(ref nCountCall);
            else if (playerhand.RiverRaisevsCheckRaise)
                Interlocked.Increment(ref nCountRaise);
        }

        private int nCountFold;

        private int nCountCall;

        private int nCountRaise;

        public override string Header => "Fold % vs. River Check-Raises";

        public override string SearchTerms => "Zusammengefasst pre flop pre raise fold neue spiele neue spiele gelöscht";

        public override string UserStatname => "River-FoldTo-HeroCheckOOP-VillainRaise-Percentage";

        public override StatCategories Category => StatCategories.River;

        public override string NumericalSortKey1 => "04020";

        public override string HeaderMouseOverText => "Win Fold % is the ratio of Win Fold(ten) and Win Fold(en) you had the chance for. For example Win Fold = 10 means player starts with K 9 who raises the button then folds to a small blind 3bet 10% of the time. Note that in order to get a meaningful number the chances should be at least 10";

        public override string MouseOverText => "";

        /// <summary>
        /// Computed in double, so the empty-sample value is double.MinValue, not the
        /// decimal.MinValue the other stats here use. Example: 2 folds, 1 call and 1 raise give 2 /
        /// 4 = 0.5.
        /// </summary>
        public override object Value => nCountFold + nCountCall + nCountRaise > 0 ? nCountFold * 1.0 / (nCountFold + nCountCall + nCountRaise) : double.MinValue;

        /// <summary>
        /// Equals the divisor Value uses, so both always agree on the sample size.
        /// </summary>
        public override object Denominator => nCountFold + nCountCall + nCountRaise;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            // Returns a new stat with all three counters at zero.
            return new StatRiverFoldToCheckRaise();
        }
    }
}
