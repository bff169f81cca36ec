/*
 * Measures how often a player in early position who made the original raise folds when squeezed,
 * using the hand's squeeze flag, its position and its preflop action string. The two counters are
 * the shared state. ProcessPlayerHand adds to them for each hand, and Value, Denominator and
 * MouseOverText read them back, so a report covers only the hands processed before it.
 */
using SelvoLio.HM3;
using System;
using System.Linq;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatEPFoldToSqueezeAsRaiser : StatBase
    {
        private int attempts = 0;
        private int folds = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A preflop all-in whose whole action is the raise "R" is excluded from attempts;
            // other all-in hands remain.
            if (!playerhand.FacingSqueezeAsRaiser || (playerhand.AllInOnPreflop && playerhand.PreflopActionsString == "R") || playerhand.Position != PositionType.EarlyPosition)
                return;

            // The attempt is counted before the fold test, which keeps folds at most equal to
            // attempts. Interlocked keeps the increment atomic when hands are processed
            // concurrently.
            Interlocked.Increment(ref attempts);
            // A fold is matched by the prefix "RF" (the raise, then the fold).
            if (!playerhand.PreflopActionsString.StartsWith("RF"))
                return;
            Interlocked.Increment(ref folds);
        }

        public override string Header
        {
            get { return "Fold to squeeze when raiser"; }
        }

        public override string SearchTerms
        {
            get { return "Fold to Squeeze from Early when Original Raiser"; }
        }

        public override string UserStatname
        {
            get { return "EPFoldTo3BPlusAs3Raiser"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsSqueezer; }
        }

        public override string NumericalSortKey1
        {
            get { return "0154"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Fold to Squeeze when Raiser in Early Position. Example: in the cutoff and opens, then gets squeezed from blinds, and you dont call the squeeze. Attempts= situations where you face a squeeze as the original raiser. Percentage Calculation= Number of Folds to Squeeze/Number of Attempts."; }
        }

        public override string MouseOverText
        {
            get { return "Attempts: " + attempts.ToString() + "     Folds to Squeeze: " + folds.ToString(); }
        }

        public override object Value
        {
            // For example, 1 fold in 4 attempts gives 0.25m. With no attempts, decimal.MinValue is
            // returned to avoid division by zero.
            get { return (attempts > 0) ? ((decimal)folds * 1.0m / (decimal)attempts) : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return attempts; }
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
            // Returns a new instance with zeroed counters; the counts stay with this one.
            return (new StatEPFoldToSqueezeAsRaiser());
        }
    }
}
