/*
 * Counts how often the player open-raises preflop from the cutoff when nobody has acted
 * voluntarily before them. Each ProcessPlayerHand call may bump two counters atomically, and the
 * Value getter divides them only when read, so hands can be fed in any order.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatCOSteal : StatBase
    {
        #region Statistic Properties
        public override string Header { get { return "CO Steal"; } }
        public override string SearchTerms { get { return "CO Steal Attempt Attempt Try Play Open Raise Bet Steal Preflop Was Cutoff Hijack"; } }
        public override string UserStatname { get { return "CO Steal Attempt"; } }
        public override StatCategories Category { get { return StatCategories.Steal; } }
        public override string NumericalSortKey1 { get { return Category.ToString() + "_2"; } }
        public override string HeaderMouseOverText { get { return "How often you raise first in from the cutoff"; } }
        public override string MouseOverText { get { return "Preflop was CO,\n\nUnopened,\n\n" + COCount.ToString() + " / " + COStealAttempt.ToString(); } }
        /// <summary>
        /// Returns raises over opportunities. For example, 7 raises in 20 unopened cutoff hands
        /// gives 0.35m. With no opportunities it returns decimal.MinValue instead of dividing by
        /// zero.
        /// </summary>
        public override object Value { get { return (COCount > 0) ? ((decimal)COStealAttempt * 1.0m) / (decimal)COCount : decimal.MinValue; } }
        public override object Denominator { get { return COCount; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        #endregion Statistic Properties

        #region Private Fields
        private int COCount = 0;
        private int COStealAttempt = 0;
        #endregion Private Fields

        #region Public Methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
          
            if (playerhand.Position == PositionType.Cutoff && playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened)
            {
                // The opportunity is counted before the raise check, so the denominator also
                // includes hands where the player folded or limped.
                Interlocked.Increment(ref COCount);
                if (playerhand.DidPfr)
                    Interlocked.Increment(ref COStealAttempt);
            }
        }

        public override object Clone() { return new StatCOSteal(); }
        #endregion Public Methods
    }
}
