/*
 * Tracks how often a player folds when facing a bet on the flop, turn or river, as a share of
 * those spots. ProcessPlayerHand updates two counters once per street using Interlocked, so
 * several threads can feed one instance, and Value divides them when read.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatPostflopFold : StatBase
    {
        #region fields

        /// <summary>
        /// Folds while facing a bet; each increment follows an opportunity increment, so it stays
        /// at or below _opportunityCount.
        /// </summary>
        int _foldCount = 0;
        int _opportunityCount = 0;

        #endregion // fields

        #region methods

        /// <summary>
        /// Uses the same opportunity test as the call statistic, so both share a denominator over
        /// the same hands. Example: facing bets on flop and turn, folding the turn, gives 2
        /// opportunities and 1 fold.
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.SawFlop && playerhand.FlopFacingBet)
            {
                Interlocked.Increment(ref _opportunityCount);
                if (playerhand.FlopFacingBetFold) Interlocked.Increment(ref _foldCount);
            }
            if (playerhand.SawTurn && playerhand.TurnFacingBet)
            {
                Interlocked.Increment(ref _opportunityCount);
                if (playerhand.TurnFacingBetFold) Interlocked.Increment(ref _foldCount);
            }
            if (playerhand.SawRiver && playerhand.RiverFacingBet)
            {
                Interlocked.Increment(ref _opportunityCount);
                if (playerhand.RiverFacingBetFold) Interlocked.Increment(ref _foldCount);
            }
        }

        #endregion // methods

        #region properties

        public override string Header
        {
            get { return "PostflopFold"; }
        }
        public override string SearchTerms
        {
            get { return "PostflopFold"; }
        }
        public override string UserStatname
        {
            get { return "PostflopFold"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.PostflopOverall; }
        }
        public override string NumericalSortKey1
        {
            get { return "1"; }
        }
        public override string HeaderMouseOverText
        {
            get { return "Post-Flop Fold: percentage of times player folds facing a post-flop bet."; }
        }
        public override string MouseOverText
        {
            get { return string.Empty; }
        }
        public override object Value
        {
            // Decimal division through 1.0M makes the example 0.5 instead of integer 0; with no
            // opportunities decimal.MinValue is returned in place of a division by zero.
            get { return _opportunityCount > 0 ? _foldCount * 1.0M / _opportunityCount : decimal.MinValue; }
        }
        public override object Denominator
        {
            get { return _opportunityCount; }
        }
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        #endregion // properties

        #region copy

        public override object Clone()
        {
            // Returns a fresh instance whose counters start at zero.
            return new StatPostflopFold();
        }
        #endregion // copy
    }
}
