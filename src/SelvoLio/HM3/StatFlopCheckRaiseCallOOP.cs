/*
 * Among flop lines where the player checked first and the action string runs past two characters,
 * measures how often the check was followed directly by a call. Only the flop action string is
 * examined: position, facing a bet and stack depth are not tested here. The hit test is a prefix
 * match on check then call, so whatever follows on the flop does not matter. The counters are
 * shared by every call on the instance, and Clone starts over with a new instance rather than
 * copying them.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatFlopCheckRaiseCallOOP : StatBase
    {
        public override string Header
        {
            get { return "X/C/R Y/C/R O/P"; }
        }
        public override string SearchTerms
        {
            get { return "FcheckraiseOnFlop"; }
        }
        public override string UserStatname
        {
            get { return "Flop Check-Raise after Check, Call OOP"; }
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
            return new StatFlopCheckRaiseCallOOP();
        }

        private int combcount;
        private int hitcount;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.FlopActionsString.StartsWith(ActionString.Check))
                return;

            // Strings of two characters or fewer are skipped before counting, so they join neither
            // the denominator nor the hits.
            if (playerhand.FlopActionsString.Length <= 2)
                return;

            // Every hit also passed this point, so Value never exceeds 1.
            System.Threading.Interlocked.Increment(ref combcount);

            // The raise and fold variants in this namespace use exactly the same denominator gate,
            // so for the same hands their combcount values match and only the hit prefix differs.
            if (!playerhand.FlopActionsString.StartsWith(ActionString.Check + ActionString.Call))
                return;

            System.Threading.Interlocked.Increment(ref hitcount);
        }

        public override string MouseOverText
        {
            get { return "x: " + combcount.ToString() + ", y: " + hitcount.ToString(); }
        }

        public override object Value
        {
            // For example, 4 check-calls out of 10 qualifying lines gives 0.4. decimal.MinValue
            // signals that no line qualified.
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
