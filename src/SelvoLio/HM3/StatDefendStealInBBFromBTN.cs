/*
 * Measures how often the player defends the big blind against a steal whose first raiser sat on
 * the button. A hand must pass a three-part filter, then atomically bumps an attempt counter and,
 * if defended, a defence counter. Value divides them when read.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatDefendStealInBBFromBTN : StatBase
    {
        #region Statistic Properties
        public override string Header { get { return "DefSt BB from BTN"; } }
        public override string SearchTerms { get { return "DefendSteal DefendSteal in BB from BTN Attempt Attempt Try Play Open Defend Defense Steal vs from Button Big blind Bet Preflop Redline Red Line"; } }
        public override string UserStatname { get { return "Defend Steal in BB from BTN"; } }
        public override StatCategories Category { get { return StatCategories.vsSteal; } }
        public override string NumericalSortKey1 { get { return Category.ToString() + "_3"; } }
        public override string HeaderMouseOverText { get { return "The percentage of times you defend after a steal from the Button with records that have both the stealer in the BTN and you in the BB"; } }
        public override string MouseOverText { get { return "You are in the Big Blind,\n\nThere was a Steal Attempt from the Button,\n\n" + DefendStealAttempt.ToString() + " / " + StealAttemptCount.ToString(); } }
        /// <summary>
        /// For example, 9 defences out of 24 button steals returns 0.375m. Zero steals returns
        /// decimal.MinValue, so callers can tell no data from a zero rate.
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
            // The check on the first raiser's position narrows the general big-blind defence
            // filter. Any hand that matches here also matches StatDefStealBB, so for the same
            // hands this denominator never exceeds that one.
            if (playerhand.Position == PositionType.BigBlind && playerhand.FacingSteal && playerhand.FirstRaiserPositionType == PositionType.Button)
            {
                Interlocked.Increment(ref StealAttemptCount);
                if (playerhand.FacingStealDefended)
                    Interlocked.Increment(ref DefendStealAttempt);
            }
        }

        public override object Clone() { return new StatDefendStealInBBFromBTN(); }
        #endregion Public Methods
}
}
