/*
 * Tracks how often a player re-raises on the turn when facing a check-raise, out of all turn
 * check-raises they responded to. ProcessPlayerHand updates two counters per hand, and Value turns
 * them into a ratio.
 */
using System.ComponentModel;
using System.Windows;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatTurnRaiseCheckRaise : StatBase
    {
        private int _numerator;
        private int _denominator;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand counts only if the player folded, called or raised against a turn check-raise
            // and stack sizes left room for a second raise. Hands with none of those three
            // responses are skipped.
            if (playerhand.NoTurnSecondRaisePossibleDueToStackSizes || (!playerhand.TurnFoldVsCheckRaise && !playerhand.TurnCallVsCheckRaise && !playerhand.TurnRaiseVsCheckRaise))
                return;

            // The increment is interlocked so that concurrent calls cannot lose counts.
            System.Threading.Interlocked.Increment(ref _denominator);

            // Folds and calls add to the denominator only. The numerator grows only for raises, so
            // it never exceeds the denominator.
            if (!playerhand.TurnRaiseVsCheckRaise)
                return;
            System.Threading.Interlocked.Increment(ref _numerator);
        }

        public override string Header
        {
            get
            {
                return "TrnCkR%";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "TRNCKR";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Turn Check Raise %";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.Turn;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "0A";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Turn Check Raise %";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "";
            }
        }

        public override object Value
        {
            get
            {
                // This returns a boxed double rather than the decimal used by the other turn stats
                // in this document. For example, 2 raises out of 8 gives 0.25. An empty
                // denominator yields double.MinValue.
                return (_denominator > 0 ? _numerator / (double)_denominator : double.MinValue);
            }
        }

        public override object Denominator
        {
            get
            {
                return _denominator;
            }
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
            // The copy starts with zero counts rather than this instance's totals.
            return new StatTurnRaiseCheckRaise();
        }
    }
}
