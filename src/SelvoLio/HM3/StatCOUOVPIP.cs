/*
 * Tracks how often the player voluntarily puts money in preflop from the cutoff when the pot is
 * unopened. A matching hand increments an opportunity counter and, if the player entered
 * voluntarily, a second counter. Value divides the two on read.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatCOUOVPIP : StatBase
    {
        #region Statistic Properties
        public override string Header { get { return "CO UOV PIP"; } }
        public override string HeaderMouseOverText { get { return "How often you VPIP in the Cutoff when no one has voluntarily put money in the pot"; } }
        public override string MouseOverText { get { return "Preflop was CO,\n\nUnopened,\n\n" + COCount.ToString() + " / " + COVpipCount.ToString(); } }
        /// <summary>
        /// For example, 12 voluntary entries out of 40 unopened cutoff hands returns 0.3m. No
        /// qualifying hands returns decimal.MinValue.
        /// </summary>
        public override object Value { get { return (COCount > 0) ? ((decimal)COVpipCount * 1.0m) / (decimal)COCount : decimal.MinValue; } }
        public override object Denominator { get { return COCount; } }
        public override StatCategories Category { get { return StatCategories.General; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override string SearchTerms { get { return "CO UOV PIP Voluntary Chip in preflop Money pot unopened unraised uncalled free unprovoked Cutoff Percentage query"; } }
        #endregion Statistic Properties

        #region Private Fields
        private int COCount = 0;
        private int COVpipCount = 0;
        #endregion Private Fields

        #region Public Methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position == PositionType.Cutoff && playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened)
            {
                Interlocked.Increment(ref COCount);
                // This tests DidVpip instead of the DidPfr check used by the cutoff steal stat,
                // under the same position and unopened filter.
                if (playerhand.DidVpip)
                    Interlocked.Increment(ref COVpipCount);
            }
        }

        /// <summary>
        /// Builds a new instance with both counters at zero rather than copying the current counts.
        /// </summary>
        public override object Clone() { return new StatCOUOVPIP(); }
        #endregion Public Methods
    }
}
