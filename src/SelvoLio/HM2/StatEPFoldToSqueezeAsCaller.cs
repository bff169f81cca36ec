/*
 * Measures how often a player in early position who called and then faced a squeeze folds to it,
 * using the hand's squeeze flag, its position and its preflop action string. Each processed hand
 * may add to attempts and, if its action string shows the call followed by a fold, also to folds.
 * The reporting properties turn those two counters into a ratio, a denominator and a hover text.
 */
using SelvoLio.HM3;
using System;
using System.Linq;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatEPFoldToSqueezeAsCaller : StatBase
    {
        private int attempts = 0;
        private int folds = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A preflop all-in whose whole action is the call "C" is left out of attempts; any
            // other all-in still counts.
            if (!playerhand.FacingSqueezeAsCaller || (playerhand.AllInOnPreflop && playerhand.PreflopActionsString == "C") || playerhand.Position != PositionType.EarlyPosition)
                return;
            // Interlocked makes the increment atomic, so processing hands in parallel keeps every
            // count.
            Interlocked.Increment(ref attempts);
            // A fold is recognised only by the prefix "CF" (the call, then the fold); any other
            // action string counts as an attempt and never as a fold.
            if (!playerhand.PreflopActionsString.StartsWith("CF"))
                return;
            // Reached only after the attempt was counted, so folds never exceed attempts.
            Interlocked.Increment(ref folds);
        }

        public override string Header
        {
            get { return "Fold to squeeze when caller"; }
        }

        public override string SearchTerms
        {
            get { return "Fold to Squeeze from Early when Caller"; }
        }

        public override string UserStatname
        {
            get { return "EPFoldTo3BPlusAsCaller3B"; }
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
            get { return "Fold to Squeeze when Caller in Early Position. Example: cutoff opens, you call, then the player on the button jams,  and you fold. Attempts= situations where facing a squeeze and you are the original raiser. Percentage Calculation= Number of folds to Squeeze/Number of Attempts"; }
        }

        public override string MouseOverText
        {
            get { return "Attempts: " + attempts.ToString() + "     Folds to Squeeze: " + folds.ToString(); }
        }

        public override object Value
        {
            // For example, 7 folds in 10 attempts yields 0.7m. No attempts yields
            // decimal.MinValue, which lies outside every real ratio from 0 to 1.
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
            // Clone produces an empty stat with zero counters, not a copy of this one's counts.
            return (new StatEPFoldToSqueezeAsCaller());
        }
    }
}
