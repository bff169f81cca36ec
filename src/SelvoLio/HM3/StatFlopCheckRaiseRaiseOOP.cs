/*
 * Among flop lines that start with a check and run past two characters, measures how often the
 * check was followed directly by a raise. ProcessPlayerHand looks only at the flop action string:
 * it counts each qualifying hand, then tests the check-raise prefix for a hit. Value, Denominator
 * and MouseOverText read the two Interlocked counters. Clone creates a new instance with both
 * counters at zero.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatFlopCheckRaiseRaiseOOP : StatBase
    {
        public override string Header
        {
            get { return "X/C/R Y/R/R O/P"; }
        }
        public override string SearchTerms
        {
            get { return "FcheckraiseOnFlop"; }
        }
        public override string UserStatname
        {
            get { return "Flop Check-Raise after Check, Raise OOP"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.Flop; }
        }
        public override string NumericalSortKey1 { get { return "RiseCBook"; } }

        public override string HeaderMouseOverText
        {
            get { return "How often the player check-raises after check and call when out of position on the flop when getting the opportunity."; }
        }

        public override object Clone()
        {
            return new StatFlopCheckRaiseRaiseOOP();
        }

        private int combcount;
        private int hitcount;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.FlopActionsString.StartsWith(ActionString.Check))
                return;

            // Strings of two characters or fewer never enter the denominator, matching the call
            // and fold variants.
            if (playerhand.FlopActionsString.Length <= 2)
                return;

            System.Threading.Interlocked.Increment(ref combcount);

            // Prefix match only: a check then a raise counts whatever follows it, so
            // StatFlopCheckRaiseFoldOOP hits form a subset of these.
            if (!playerhand.FlopActionsString.StartsWith(ActionString.Check + ActionString.Raise))
                return;

            System.Threading.Interlocked.Increment(ref hitcount);
        }

        public override string MouseOverText
        {
            get { return "x: " + combcount.ToString() + ", y: " + hitcount.ToString(); }
        }

        public override object Value
        {
            // For example, 3 check-raises over 15 qualifying lines gives 0.2. With no qualifying
            // lines it returns decimal.MinValue.
            get { return combcount <= 0 ? decimal.MinValue : (((decimal)hitcount) * 1.0M) / combcount; }
        }

        public override object Denominator
        {
            get { return combcount; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }
    }
}
