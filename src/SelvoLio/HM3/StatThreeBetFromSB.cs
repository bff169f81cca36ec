/*
 * Tracks how often a small-blind player three-bets when able. Each processed hand adds to a chance
 * counter and, when DidThreeBet is set, to a three-bet counter. Value, Denominator and
 * MouseOverText report from these two counters. Clone returns a new instance with both counters at
 * zero.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatThreeBetFromSB : StatBase
    {
        #region Fields

        /// <summary>
        /// Counts only small-blind hands with CouldThreeBet set. The three-bet counter below grows
        /// only inside that same branch, so it stays at or below this one.
        /// </summary>
        private int threeBettableHandsCount;
        private int threeBettedHandsCount;

        #endregion

        #region Method

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.CouldThreeBet && playerhand.Position == PositionType.SmallBlind)
            {
                // Atomic increments keep the counts exact if hands are processed concurrently.
                Interlocked.Increment(ref threeBettableHandsCount);

                if (playerhand.DidThreeBet)
                {
                    Interlocked.Increment(ref threeBettedHandsCount);
                }

            }
        }

        #endregion

        #region Properties

        public override string Header
        {
            get { return Language.Strings.StatThreeBetFromSBHeader; }
        }

        public override string HeaderMouseOverText
        {
            get { return Language.Strings.StatThreeBetHeaderMouseOverText; }
        }

        public override string MouseOverText
        {
            get { return Language.Strings.StatRaisesFromEarlyPositionMouseOverText + threeBettableHandsCount.ToString() + Language.Strings.StatOverThreeBettableHands + threeBettedHandsCount.ToString(); }
        }

        public override object Value
        {
            get
            {
                // Returns a decimal fraction: 2 three-bets over 8 chances gives 0.25. When no
                // chance has been seen, decimal.MinValue is returned instead of dividing by zero.
                return threeBettableHandsCount > 0 ? (threeBettedHandsCount * 1.0M) / threeBettableHandsCount : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return threeBettableHandsCount;
            }
        }

        public override StatCategories Category
        {
            get { return StatCategories.ThreeBet; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override string SearchTerms
        {
            get { return Language.Strings.StatThreeBetFromSBSearchTerms; }
        }

        #endregion

        #region Virtual methods

        public override object Clone()
        {
            // The clone starts with zero counts, and tallies already gathered are not carried
            // over.
            return new StatThreeBetFromSB();
        }

        #endregion
    }
}
