/*
 * Each HM3PlayerHand given to ProcessPlayerHand is judged on its flop action string alone.
 * Qualifying hands raise combcount, and matching ones also raise hitcount, both through
 * Interlocked so that concurrent calls do not lose counts. Value divides the two counters, while
 * Denominator and MouseOverText expose them. Clone returns an instance with zeroed counters, so
 * the counts belong to one instance and only grow.
 */
using System;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Of the flop lines that start with a check and have at least three actions, this counts those
    /// that are a check-raise followed by a fold.
    /// </summary>
    public class StatFlopCheckRaiseFoldOOP : StatBase
    {
        public override string Header
        {
            get { return "X/C/R Y/F/R O/P"; }
        }
        public override string SearchTerms
        {
            get { return "FcheckraiseOnFlop"; }
        }
        public override string UserStatname
        {
            get { return "Flop Check-Fold after Check, Raise OOP"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.Flop; }
        }
        public override string NumericalSortKey1 { get { return "RiseCBook"; } }

        public override string HeaderMouseOverText
        {
            get { return "How often the player check-folds after check and call when out of position on the flop when getting the opportunity."; }
        }

        public override object Clone()
        {
            return new StatFlopCheckRaiseFoldOOP();
        }

        /// <summary>
        /// combcount holds qualifying flop lines and hitcount those among them that went check,
        /// raise, fold.
        /// </summary>
        private int combcount;
        private int hitcount;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.FlopActionsString.StartsWith(ActionString.Check))
                return;

            if (playerhand.FlopActionsString.Length <= 2)
                return;

            System.Threading.Interlocked.Increment(ref combcount);

            // This three-part prefix begins with check then raise, so every hit here is also a hit
            // for StatFlopCheckRaiseRaiseOOP. On the same hands this rate can never exceed that
            // one.
            if (!playerhand.FlopActionsString.StartsWith(ActionString.Check + ActionString.Raise + ActionString.Fold))
                return;

            System.Threading.Interlocked.Increment(ref hitcount);
        }

        public override string MouseOverText
        {
            get { return "x: " + combcount.ToString() + ", y: " + hitcount.ToString(); }
        }

        public override object Value
        {
            // For example, 1 check-raise-fold in 20 qualifying lines gives 0.05. With no
            // qualifying lines it returns decimal.MinValue.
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
