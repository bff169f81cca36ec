/*
 * Measures how often the player, sitting in the big blind and facing a steal, defends against it.
 * ProcessPlayerHand counts each such hand and each defended one with atomic increments, and Value
 * turns the pair into a ratio when read. The other big-blind defence stats apply the same logic,
 * narrowed by the first raiser's position.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatDefStealBB : StatBase
    {
        #region Statistic Properties
        public override string Header { get { return "DefSt BB"; } }
        public override string SearchTerms { get { return "DefendSteal DefendSteal BB Attempt Attempt Try Play Open Defend Defense Steal vs Big blind Bet Preflop Redline Red Line"; } }
        public override string UserStatname { get { return "Defend Steal in BB"; } }
        public override StatCategories Category { get { return StatCategories.vsSteal; } }
        public override string NumericalSortKey1 { get { return Category.ToString() + "_4"; } }
        public override string HeaderMouseOverText { get { return "The percentage of times you defend after a steal with records that have you in the BB"; } }
        public override string MouseOverText { get { return "You are in the Big Blind,\n\nThere was a Steal Attempt,\n\n" + DefendStealAttempt.ToString() + " / " + StealAttemptCount.ToString(); } }
        /// <summary>
        /// For example, 15 defences against 50 steals gives 0.3m. With no steals faced, the result
        /// is decimal.MinValue.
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
            // There is no FirstRaiserPositionType filter, so every hand that FacingSteal marks is
            // counted regardless of who raised first.
            if (playerhand.Position == PositionType.BigBlind && playerhand.FacingSteal)
            {
                Interlocked.Increment(ref StealAttemptCount);
                if (playerhand.FacingStealDefended)
                    Interlocked.Increment(ref DefendStealAttempt);
            }
        }

        public override object Clone() { return new StatDefStealBB(); }
        #endregion Public Methods
}
}
