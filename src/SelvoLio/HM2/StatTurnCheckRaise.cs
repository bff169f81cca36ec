/*
 * Computes how often a player check-raises the turn. A hand counts as an opportunity when the
 * player checked the turn and has more than one turn action, and as an occurrence when it is also
 * flagged as a turn check-raise. ProcessPlayerHand bumps the two counters with Interlocked so
 * hands can be fed in from several threads. Value, Denominator and the tooltip all read the same
 * two fields.
 */
using SelvoLio.HM3;
using System.Threading;
using LeakBuster2NL.Common;

namespace SelvoLio.HM2
{
    public class StatTurnCheckRaise : StatBase
    {
        private int myTurnChecks = 0;
        private int myTurnCheckRaises = 0;

        /// <summary>
        /// Hands whose turn action string has one character or less are skipped, so a check with
        /// nothing after it never counts as a chance to raise.
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // filter the hands
            if (!playerhand.CheckTurn || playerhand.TurnActionsString.Length <= 1) { return;}

            // then update the counts
            Interlocked.Increment(ref myTurnChecks);
            // The occurrence is only tested after the opportunity was counted, so check-raises can
            // never outnumber checks.
            if (playerhand.CheckRaiseTurn)
            {
                Interlocked.Increment(ref myTurnCheckRaises);
            }
        }

        public override string Header
        {
            get { return "Check Raise"; }
        }

        public override string SearchTerms
        {
            get { return "ChkR"; }
        }

        public override string UserStatname
        {
            get { return "qt_f_turn_checkraise"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Turn; }
        }

        public override string NumericalSortKey1
        {
            get { return "5000"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Check Raise"; }
        }

        public override string MouseOverText
        { get { return myTurnChecks.ToString() + " opportunities / " + myTurnCheckRaises.ToString() + " occurrences"; } }

        public override object Value
        {
            // With no opportunities this returns decimal.MinValue instead of dividing by zero. For
            // example, 3 check-raises over 12 checks gives 0.25.
            get { return myTurnChecks > 0 ? (decimal)myTurnCheckRaises * 1.0m / myTurnChecks : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return myTurnChecks; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        } 

        /// <summary>
        /// Returns a fresh instance whose counters start at zero; the counts of this instance are
        /// not carried over.
        /// </summary>
        public override object Clone()
        {
            return new StatTurnCheckRaise();
        }
    }
}
