/*
 * Measures how often a player check-raises on the flop, turn or river, out of the streets where
 * they checked and a raise after the check was still possible. ProcessPlayerHand tests each street
 * on its own and bumps two counters with Interlocked, so hands may arrive from several threads.
 * Value divides the counters on read.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatPostflopCheckRaise : StatBase
    {
        #region fields

        /// <summary>
        /// Check-raises counted; each sits inside a counted opportunity, so it never exceeds
        /// _opportunityCount.
        /// </summary>
        int _checkRaiseCount = 0;
        int _opportunityCount = 0;

        #endregion // fields

        #region methods

        /// <summary>
        /// A street counts only when the player checked, the stack-size flag for that street does
        /// not rule out a second raise, and that street's action string has more than one
        /// character. Example: check then check-raise on the turn, plus a river check whose action
        /// string has one character, gives 1 opportunity and 1 check-raise.
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Flop
            if (playerhand.CheckFlop && (!playerhand.NoFlopSecondRaisePossibleDueToStackSizes && playerhand.FlopActionsString.Length > 1))
            {
                // The check-raise flag is read only inside this branch, so a check-raise on a
                // street that fails the test above is not counted.
                Interlocked.Increment(ref _opportunityCount);
                if (playerhand.CheckRaiseFlop) Interlocked.Increment(ref _checkRaiseCount);
            }

            // Turn
            if (playerhand.CheckTurn && (!playerhand.NoTurnSecondRaisePossibleDueToStackSizes && playerhand.TurnActionsString.Length > 1))
            {
                Interlocked.Increment(ref _opportunityCount);
                if (playerhand.CheckRaiseTurn) Interlocked.Increment(ref _checkRaiseCount);
            }

            // River
            if (playerhand.CheckRiver && (!playerhand.NoRiverSecondRaisePossibleDueToStackSizes && playerhand.RiverActionsString.Length > 1))
            {
                Interlocked.Increment(ref _opportunityCount);
                if (playerhand.CheckRaiseRiver) Interlocked.Increment(ref _checkRaiseCount);
            }
        }

        #endregion // methods

        #region properties

        public override string Header
        {
            get { return "PostflopCheckRaise"; }
        }
        public override string SearchTerms
        {
            get { return "PostflopCheckRaise"; }
        }
        public override string UserStatname
        {
            get { return "PostflopCheckRaise"; }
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
            get { return "Post-Flop Check/Raise: percentage of times player raises after checking post-flop."; }
        }
        public override string MouseOverText
        {
            get { return string.Empty; }
        }
        public override object Value
        {
            // The 1.0M factor keeps the division decimal; the example gives 1.0, and zero
            // opportunities give decimal.MinValue rather than a division by zero.
            get { return _opportunityCount > 0 ? _checkRaiseCount * 1.0M / _opportunityCount : decimal.MinValue; }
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
            // The new instance starts at zero; no counts are copied.
            return new StatPostflopCheckRaise();
        }

        #endregion // copy
    }
}
