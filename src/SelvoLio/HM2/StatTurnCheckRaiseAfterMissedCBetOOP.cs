/*
 * Computes the same check-raise ratio as StatTurnCheckRaise, but over a narrower set of hands. A
 * turn continuation bet must have been possible, the player must have checked the turn and taken
 * more than one turn action, and stack sizes must not have ruled out a first raise. Qualifying
 * hands add to the check counter, and those flagged CheckRaiseTurn add to the check-raise counter.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatTurnCheckRaiseAfterMissedCBetOOP : StatBase
    {
        private int myTurnChecks = 0;
        private int myTurnCheckRaises = 0;

        /// <summary>
        /// All four filter conditions must hold before anything is counted. A hand failing any one
        /// of them leaves both counters unchanged.
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // filter the hands
            if (!playerhand.TurnContinuationBetPossible || !playerhand.CheckTurn || playerhand.TurnActionsString.Length <= 1 || playerhand.NoTurnFirstRaisePossibleDueToStackSizes) { return; }

            // then update the counts
            Interlocked.Increment(ref myTurnChecks);
            // Only hands already counted as checks reach this test, which keeps the ratio at or
            // below 1.
            if (playerhand.CheckRaiseTurn)
            {
                Interlocked.Increment(ref myTurnCheckRaises);
            }
        }

        public override string Header
        {
            get { return "Turn CheckRaise After Missed C-Bet OOP"; }
        }

        public override string SearchTerms
        {
            get { return "ChkRCBOOP"; }
        }

        public override string UserStatname
        {
            get { return "qt_f_turn_mCkRCB_oop"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Turn; }
        }

        public override string NumericalSortKey1
        {
            get { return "5030"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "CheckRaise after a missed flop CBet - OOP"; }
        }

        /// <summary>
        /// The tooltip is empty here, so the counts are not shown in it; Denominator still exposes
        /// the check count.
        /// </summary>
        public override string MouseOverText
        {
            get { return ""; }
        }

        public override object Value
        {
            // Same zero guard as the other stats: 0 checks yields decimal.MinValue, while 2
            // check-raises out of 8 checks yields 0.25.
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

        public override object Clone()
        {
            return new StatTurnCheckRaiseAfterMissedCBetOOP();
        }
    }
}
