/*
 * Measures how often a player folds after checking on a postflop street, out of the streets where
 * they checked and then folded, called or raised. ProcessPlayerHand handles flop, turn and river
 * in turn, adding to two counters with Interlocked so concurrent callers can share one instance.
 * Value computes the ratio when read.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatPostflopCheckFold : StatBase
    {
        #region fields

        /// <summary>
        /// Check-folds counted; only raised inside a counted opportunity, so it stays at or below
        /// _opportunityCount.
        /// </summary>
        int _fold = 0;
        int _opportunityCount = 0;

        #endregion // fields

        #region methods

        /// <summary>
        /// The opportunity test is the same one the check-call statistic uses, so both share a
        /// denominator over the same hands. Example: check-fold flop, check-raise turn, no river
        /// gives 2 opportunities and 1 fold.
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if ((playerhand.CheckFoldFlop || playerhand.CheckCallFlop || playerhand.CheckRaiseFlop))
            {
                Interlocked.Increment(ref _opportunityCount);
                if (playerhand.CheckFoldFlop) Interlocked.Increment(ref _fold);
            }
            if ((playerhand.CheckFoldTurn || playerhand.CheckCallTurn || playerhand.CheckRaiseTurn))
            {
                Interlocked.Increment(ref _opportunityCount);
                if (playerhand.CheckFoldTurn) Interlocked.Increment(ref _fold);
            }
            if ((playerhand.CheckFoldRiver || playerhand.CheckCallRiver || playerhand.CheckRaiseRiver))
            {
                Interlocked.Increment(ref _opportunityCount);
                if (playerhand.CheckFoldRiver) Interlocked.Increment(ref _fold);
            }
        }

        #endregion // methods

        #region properties

        public override string Header
        {
            get { return "PostflopCheckFold"; }
        }
        public override string SearchTerms
        {
            get { return "PostflopCheckFold"; }
        }
        public override string UserStatname
        {
            get { return "PostflopCheckFold"; }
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
            get { return "Post-Flop Check/Fold: percentage of times player folds after checking post-flop."; }
        }
        public override string MouseOverText
        {
            get { return string.Empty; }
        }
        public override object Value
        {
            // Multiplying by 1.0M makes the division decimal, so the example yields 0.5 rather
            // than 0. Without opportunities the value is decimal.MinValue, avoiding a division by
            // zero.
            get { return _opportunityCount > 0 ? _fold * 1.0M / _opportunityCount : decimal.MinValue; }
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
            // Returns a new instance with zero counts instead of a copy of the totals.
            return new StatPostflopCheckFold();
        }

        #endregion // copy
    }
}
