/*
 * Counts big-blind defences against steals opened from the small blind. A matching hand atomically
 * raises an attempt counter and, when FacingStealDefended is set, a defence counter. Value divides
 * defences by attempts only when read, so the counts can build up across concurrent
 * ProcessPlayerHand calls.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatDefendStealInBBFromSB : StatBase
    {
        #region Statistic Properties
        public override string Header { get { return "DefSt BB from SB"; } }
        public override string SearchTerms { get { return "DefendSteal DefendSteal BB from SB Attempt Attempt Try Play Open Defend Defense Steal vs from small blind Big blind Bet Preflop Redline Red Line"; } }
        public override string UserStatname { get { return "Defend Steal in BB from SB"; } }
        public override StatCategories Category { get { return StatCategories.vsSteal; } }
        public override string NumericalSortKey1 { get { return Category.ToString() + "_1"; } }
        public override string HeaderMouseOverText { get { return "The percentage of times you defend after a steal from the Small Blind with records that have both the stealer in the SB and you in the BB"; } }
        public override string MouseOverText { get { return "You are in the Big Blind,\n\nThere was a Steal Attempt from the Small Blind,\n\n" + DefendStealAttempt.ToString() + " / " + StealAttemptCount.ToString(); } }
        /// <summary>
        /// For example, 3 defences in 5 small-blind steals returns 0.6m. With StealAttemptCount at
        /// zero it returns decimal.MinValue rather than throwing DivideByZeroException.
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
            if (playerhand.Position == PositionType.BigBlind && playerhand.FacingSteal && playerhand.FirstRaiserPositionType == PositionType.SmallBlind)
            {
                // The attempt is counted whether or not the player defends, so it serves as the
                // divisor for Value and as the Denominator.
                Interlocked.Increment(ref StealAttemptCount);
                if (playerhand.FacingStealDefended)
                    Interlocked.Increment(ref DefendStealAttempt);
            }
        }

        /// <summary>
        /// Returns a fresh instance with zero counts, not a copy of this one's tallies.
        /// </summary>
        public override object Clone() { return new StatDefendStealInBBFromSB(); }
        #endregion Public Methods
}
}
