/*
 * Tracks how often a player in middle position three-bets when given the chance. Each hand passed
 * to ProcessPlayerHand adds to two counters: one for chances, and one for three-bets made on those
 * chances. Value, Denominator and MouseOverText read these counters, so their results cover every
 * hand processed so far. Clone returns a fresh instance whose counters start at zero rather than a
 * copy of the tallies.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatThreeBetFromMP : StatBase
    {
        #region Constructor

        public StatThreeBetFromMP() { }

        #endregion

        #region Fields

        /// <summary>
        /// Counts hands where the player sat in middle position and CouldThreeBet was set; it is
        /// the denominator of Value.
        /// </summary>
        private int threeBettableHandsCount;
        /// <summary>
        /// Raised only inside the same branch as the chance counter, so it never exceeds
        /// threeBettableHandsCount.
        /// </summary>
        private int threeBettedHandsCount;

        #endregion

        #region Method

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.CouldThreeBet && playerhand.Position == PositionType.MiddlePosition)
            {
                // Interlocked makes each increment atomic, so hands processed on several threads
                // do not lose counts.
                Interlocked.Increment(ref threeBettableHandsCount);

                if (playerhand.DidThreeBet)
                {
                    Interlocked.Increment(ref threeBettedHandsCount);
                }

            }
        }

        #endregion

        #region Virtual methods

        public override object Clone()
        {
            return new StatThreeBetFromMP();
        }

        #endregion        

        #region Properties

        public override string Header
        {
            get { return Language.Strings.StatThreeBetFromMPHeader; }
        }

        public override string SearchTerms
        {
            get { return Language.Strings.StatThreeBetFromMPSearchTerms; }
        }

        public override string UserStatname
        {
            get { return Language.Strings.StatThreeBetFromMPUserStatname; }
        }

        public override string NumericalSortKey1
        {
            get { return Language.Strings.StatThreeBetSortKey; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.ThreeBet; }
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
                // Multiplying by 1.0M makes the division decimal, so 3 three-bets over 12 chances
                // gives 0.25 instead of integer 0. With no chances, decimal.MinValue is returned
                // and no division happens.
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

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        #endregion        
    }
}
