/*
 * Computes how often a player who is in position on the turn checks instead of betting.
 * Out-of-position hands are ignored. Among the rest, a turn bet adds to one counter and, failing
 * that, a turn check adds to the other. The value is checks divided by bets plus checks.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatTurnCheckThrough : StatBase
    {
        /// <summary>
        /// Incremented when BetTurn is set; the tooltip labels this count "Raised".
        /// </summary>
        private int myTurnRaises = 0;
        private int myTurnChecks = 0;


        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The position filter comes first, so out-of-position hands never touch either
            // counter.
            if (!playerhand.InPositionOnTurn) { return; }
            // The bet is tested before the check, so a hand flagged with both counts once, as a
            // bet. A hand with neither flag adds nothing.
            if (playerhand.BetTurn)
            {
                Interlocked.Increment(ref myTurnRaises);
            }
            else if (playerhand.CheckTurn)
            {
                Interlocked.Increment(ref myTurnChecks);
            }
        }

        public override string Header
        {
            get { return "Check Through"; }
        }

        public override string SearchTerms
        {
            get { return "CkT"; }
        }

        public override string UserStatname
        {
            get { return "qt_f_turn_checkthrough"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Turn; }
        }

        public override string NumericalSortKey1
        {
            get { return "5200"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Turn Check Through"; }
        }

        public override string MouseOverText
        {
            get { return "Raised: " + myTurnRaises.ToString() + " / Checked: " + myTurnChecks.ToString(); }
        }

        public override object Value
        {
            // For example, 3 bets and 9 checks give 9 / 12 = 0.75. With no counted hands the value
            // is decimal.MinValue.
            get { return myTurnRaises + myTurnChecks > 0 ? (decimal)myTurnChecks * 1.0m / (myTurnRaises + myTurnChecks) : decimal.MinValue; }
        }

        public override object Denominator
        {
            // The denominator is the same sum used as the divisor in Value.
            get { return myTurnRaises + myTurnChecks; }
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
            return new StatTurnCheckThrough();
        }
    }
}
