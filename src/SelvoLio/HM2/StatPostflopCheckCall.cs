/*
 * Measures how often a player calls after checking on a postflop street, out of the streets where
 * they checked and then folded, called or raised. ProcessPlayerHand checks flop, turn and river
 * separately and bumps two counters with Interlocked, so one instance can take hands from several
 * threads. Value turns the counters into a decimal ratio on each read.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatPostflopCheckCall : StatBase
    {
        #region fields

        /// <summary>
        /// Check-calls counted; each increment follows an opportunity increment, so this never
        /// exceeds _opportunityCount.
        /// </summary>
        int _call = 0;
        int _opportunityCount = 0;

        #endregion // fields

        #region methods

        /// <summary>
        /// No SawFlop test is made here: the three check flags alone decide, and a street with more
        /// than one of them set still adds only one opportunity. Example: check-call flop and
        /// check-fold turn give 2 opportunities and 1 call.
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if ((playerhand.CheckFoldFlop || playerhand.CheckCallFlop || playerhand.CheckRaiseFlop))
            {
                Interlocked.Increment(ref _opportunityCount);
                if (playerhand.CheckCallFlop) Interlocked.Increment(ref _call);
            }
            if ((playerhand.CheckFoldTurn || playerhand.CheckCallTurn || playerhand.CheckRaiseTurn))
            {
                Interlocked.Increment(ref _opportunityCount);
                if (playerhand.CheckCallTurn) Interlocked.Increment(ref _call);
            }
            if ((playerhand.CheckFoldRiver || playerhand.CheckCallRiver || playerhand.CheckRaiseRiver))
            {
                Interlocked.Increment(ref _opportunityCount);
                if (playerhand.CheckCallRiver) Interlocked.Increment(ref _call);
            }
        }

        #endregion // methods

        #region properties

        public override string Header
        {
            get { return "PostflopCheckCall"; }
        }
        public override string SearchTerms
        {
            get { return "PostflopCheckCall"; }
        }
        public override string UserStatname
        {
            get { return "PostflopCheckCall"; }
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
            get { return "Post-Flop Check/Call: percentage of times player calls after checking post-flop."; }
        }
        public override string MouseOverText
        {
            get { return string.Empty; }
        }
        public override object Value
        {
            // The 1.0M factor gives 0.5 for that example instead of integer 0; with no
            // opportunities decimal.MinValue is returned in place of a division by zero.
            get { return _opportunityCount > 0 ? _call * 1.0M / _opportunityCount : decimal.MinValue; }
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
            // The copy begins with zeroed counters rather than this instance's totals.
            return new StatPostflopCheckCall();
        }

        #endregion // copy
    }
}
