/*
 * Counts big-blind defences against steals opened from the cutoff. Each qualifying hand adds one
 * to an attempt counter through Interlocked, a defended hand also adds to the defence counter, and
 * Value computes the ratio only when read.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatDefendStealInBBFromCO : StatBase
    {
        #region Statistic Properties
        public override string Header { get { return "DefSt BB from CO"; } }
        public override string SearchTerms { get { return "DefendSteal DefendSteal BB from CO Attempt Attempt Try Play Open Defend Defense Steal vs from Cutoff Big blind Bet Preflop Redline Red Line"; } }
        public override string UserStatname { get { return "Defend Steal in BB from CO"; } }
        public override StatCategories Category { get { return StatCategories.vsSteal; } }
        public override string NumericalSortKey1 { get { return Category.ToString() + "_2"; } }
        public override string HeaderMouseOverText { get { return "The percentage of times you defend after a steal from the Cutoff with records that have both the stealer in the CO and you in the BB"; } }
        public override string MouseOverText { get { return "You are in the Big Blind,\n\nThere was a Steal Attempt from the Cutoff,\n\n" + DefendStealAttempt.ToString() + " / " + StealAttemptCount.ToString(); } }
        /// <summary>
        /// For example, 4 defences against 16 cutoff steals yields 0.25m, and multiplying by 1.0m
        /// leaves that value unchanged. An empty count returns decimal.MinValue.
        /// </summary>
        public override object Value { get { return (StealAttemptCount > 0) ? ((decimal)DefendStealAttempt * 1.0m) / (decimal)StealAttemptCount : decimal.MinValue; } }
        public override object Denominator { get { return StealAttemptCount; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        #endregion Statistic Properties

        #region Private Fields
        private int StealAttemptCount = 0;
        private int DefendStealAttempt = 0;
        #endregion Private Fields

        #region Public Methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // All three conditions must hold: the player is in the big blind, the hand is marked
            // as facing a steal, and the first raiser was the cutoff. Hands opened from other
            // seats are ignored entirely rather than counted as failures.
            if (playerhand.Position == PositionType.BigBlind && playerhand.FacingSteal && playerhand.FirstRaiserPositionType == PositionType.Cutoff)
            {
                Interlocked.Increment(ref StealAttemptCount);
                if (playerhand.FacingStealDefended)
                    Interlocked.Increment(ref DefendStealAttempt);
            }
        }

        public override object Clone() { return new StatDefendStealInBBFromCO(); }
        #endregion Public Methods
}
}
