/*
 * Measures how often a player who raised pre-flop check-raises the flop out of position when a
 * continuation bet was possible. ProcessPlayerHand applies six gates in order and stops at the
 * first that fails: continuation bet possible, stacks deep enough for another raise, out of
 * position, pre-flop string ending in a raise, flop string starting with a check, and something
 * after that check. A hand that passes adds to combcount, and one that also check-raised adds to
 * hitcount. Value, Denominator and MouseOverText derive from those two counters, and Clone returns
 * a fresh instance with both at zero.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatFlopCheckRaiseAsPFR : StatBase
    {
        public override string Header
        {
            get { return "CR Flop PFR"; }
        }
        public override string SearchTerms
        {
            get { return "FcheckraiseOnFlopAsPfr"; }
        }
        public override string UserStatname
        {
            get { return "Flop Check-Raise as PFR"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.SkippedCbet; }
        }
        public override string NumericalSortKey1 { get { return "SkipCBetCR"; } }

        public override string HeaderMouseOverText
        {
            get { return "Flop Check-Raise as PFR is how often the player check-raises the flop, after having raised pre-flop, when getting the opportunity. Note: The opportunity is not present when the player has limited stack."; }
        }

        public override object Clone()
        {
            return new StatFlopCheckRaiseAsPFR();
        }

        private int combcount;
        private int hitcount;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.FlopContinuationBetPossible)
                return;

            if (playerhand.NoFlopSecondRaisePossibleDueToStackSizes)
                return;

            if (!playerhand.OutOfPositionOnFlop)
                return;

            // Only the last pre-flop action is tested, so a pre-flop string that raised earlier
            // but ends in another action is skipped.
            if (!playerhand.PreFlopActionsString.EndsWith(ActionString.Raise))
                return;

            if (!playerhand.FlopActionsString.StartsWith(ActionString.Check))
                return;

            // A flop string of one character or less is skipped even when it starts with a check.
            if (playerhand.FlopActionsString.Length <= 1)
                return;

            // The opportunity is counted before the check-raise test, so hitcount can never exceed
            // combcount.
            System.Threading.Interlocked.Increment(ref combcount);

            if (!playerhand.CheckRaiseFlop)
                return;

            System.Threading.Interlocked.Increment(ref hitcount);
        }

        public override string MouseOverText
        {
            get { return "x: " + combcount.ToString() + ", y: " + hitcount.ToString(); }
        }

        public override object Value
        {
            // For example, 2 check-raises over 8 opportunities gives 0.25. With no opportunities
            // it returns decimal.MinValue rather than dividing by zero.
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
