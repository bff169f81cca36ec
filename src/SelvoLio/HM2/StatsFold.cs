/*
 * Per-hand player statistics, each kept as a ratio of two counters. For each hand, the caller
 * invokes ProcessPlayerHand on a stat instance. The method filters on position or on a situation
 * flag of the hand, counts an opportunity, then counts a success only if a further condition
 * holds. Value divides successes by opportunities and returns decimal.MinValue while no
 * opportunity has been seen. Each instance keeps its own counters, and Clone hands back a new
 * instance whose counters start at zero, so no state is shared between classes or between clones.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System;
using System.Data.SQLite;
using System.Linq;

namespace SelvoLio.HM2
{
    #region Steal

    /// <summary>
    /// Counts button hands in a made-steal situation and the share of those whose preflop action
    /// string is exactly "ccfR".
    /// </summary>
    public class StatFoldFromBTNvsResteal : StatBase
    {
        /// <summary>
        /// Number of hands that passed every filter; used as the divisor in Value and exposed as
        /// Denominator.
        /// </summary>
        int _opportunities;
        /// <summary>
        /// Number of counted opportunities whose preflop action string also matched exactly; always
        /// at most _opportunities.
        /// </summary>
        int _taken;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands from any other position are ignored before the length or steal checks run, so
            // they add to neither counter.
            if (playerhand.Position != PositionType.Button)
                return;

            // Hands whose preflop action string has zero or one character are dropped here, so
            // they are never counted as opportunities.
            if (playerhand.PreflopActionsString.Length <= 1)
                return;

            // Only the StealPossibleAndMade situation qualifies; every other steal situation value
            // returns without counting.
            if (playerhand.StealSituation != StealSituationType.StealPossibleAndMade)
                return;

            // The opportunity is counted before the exact-match test, so every filtered hand
            // enters the denominator whether or not it matches. Interlocked keeps increments from
            // being lost if hands are processed on several threads.
            System.Threading.Interlocked.Increment(ref _opportunities);

            // C# string inequality is ordinal and case-sensitive, so only the exact four-character
            // sequence counts; longer strings that start with it do not.
            if (playerhand.PreflopActionsString != "ccfR")
                return;

            System.Threading.Interlocked.Increment(ref _taken);
        }

        public override string Header { get { return "Fold[brn] from BTN vs Resteal"; } }
        public override string HeaderMouseOverText { get { return "Fold[brn] from BTN vs Resteal"; } }
        public override string MouseOverText { get { return "Fold[brn] vs Resteal" + Environment.NewLine + _opportunities.ToString() + " opportunities " + Environment.NewLine + _taken.ToString(); } }
        /// <summary>
        /// With 3 matches out of 12 opportunities this yields 3.0m / 12 = 0.25. With 0
        /// opportunities it returns decimal.MinValue instead of dividing by zero.
        /// </summary>
        public override object Value { get { return _opportunities > 0 ? ((decimal)_taken) * 1.0m / _opportunities : decimal.MinValue; } }
        /// <summary>
        /// Returns the raw opportunity count, boxed as an int rather than a decimal.
        /// </summary>
        public override object Denominator { get { return _opportunities; } }
        public override StatCategories Category { get { return StatCategories.Steal; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override string SearchTerms { get { return "Steal"; } }

        /// <summary>
        /// Builds a new instance instead of copying fields, so the clone starts with both counters
        /// at zero.
        /// </summary>
        public override object Clone()
        {
            return new StatFoldFromBTNvsResteal();
        }
    }

    /// <summary>
    /// Same logic as the button variant, with only the position filter changed to the cutoff.
    /// </summary>
    public class StatFoldFromCOvsResteal : StatBase
    {
        int _opportunities;
        int _taken;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.Cutoff)
                return;

            if (playerhand.PreflopActionsString.Length <= 1)
                return;

            if (playerhand.StealSituation != StealSituationType.StealPossibleAndMade)
                return;

            // Counted before the action-string test, as in the button variant, so non-matching
            // hands still raise the divisor.
            System.Threading.Interlocked.Increment(ref _opportunities);

            if (playerhand.PreflopActionsString != "ccfR")
                return;

            System.Threading.Interlocked.Increment(ref _taken);
        }

        public override string Header { get { return "Fold[brn] from CO vs Resteal"; } }
        public override string HeaderMouseOverText { get { return "Fold[brn] from CO vs Resteal"; } }
        public override string MouseOverText { get { return "Fold[brn] vs Resteal" + Environment.NewLine + _opportunities.ToString() + " opportunities " + Environment.NewLine + _taken.ToString(); } }
        /// <summary>
        /// For example, 1 match in 4 opportunities gives 0.25. No opportunities gives
        /// decimal.MinValue.
        /// </summary>
        public override object Value { get { return _opportunities > 0 ? ((decimal)_taken) * 1.0m / _opportunities : decimal.MinValue; } }
        public override object Denominator { get { return _opportunities; } }
        public override StatCategories Category { get { return StatCategories.Steal; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override string SearchTerms { get { return "Steal"; } }

        public override object Clone()
        {
            return new StatFoldFromCOvsResteal();
        }
    }

    /// <summary>
    /// Same logic as the button variant, with the position filter changed to the small blind.
    /// </summary>
    public class StatFoldFromSBvsResteal : StatBase
    {
        int _opportunities;
        int _taken;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.SmallBlind)
                return;

            if (playerhand.PreflopActionsString.Length <= 1)
                return;

            if (playerhand.StealSituation != StealSituationType.StealPossibleAndMade)
                return;

            System.Threading.Interlocked.Increment(ref _opportunities);

            // Only an exact, case-sensitive match adds to _taken; every other string leaves the
            // hand as an opportunity only.
            if (playerhand.PreflopActionsString != "ccfR")
                return;

            System.Threading.Interlocked.Increment(ref _taken);
        }

        public override string Header { get { return "Fold[brn] from SB vs Resteal"; } }
        public override string HeaderMouseOverText { get { return "Fold[brn] from SB vs Resteal"; } }
        public override string MouseOverText { get { return "Fold[brn] vs Resteal" + Environment.NewLine + _opportunities.ToString() + " opportunities " + Environment.NewLine + _taken.ToString(); } }
        public override object Value { get { return _opportunities > 0 ? ((decimal)_taken) * 1.0m / _opportunities : decimal.MinValue; } }
        public override object Denominator { get { return _opportunities; } }
        public override StatCategories Category { get { return StatCategories.Steal; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override string SearchTerms { get { return "Steal"; } }

        public override object Clone()
        {
            return new StatFoldFromSBvsResteal();
        }
    }

    /// <summary>
    /// Big blind hands facing a steal, and the share in which the hand's FacingStealFolded flag is
    /// set.
    /// </summary>
    public class StatFoldStealBB : StatBase
    {
        int _folds;
        int _opportunities;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.BigBlind)
                return;

            // Big blind hands that did not face a steal are skipped, so they never enter the
            // denominator.
            if (!playerhand.FacingSteal)
                return;

            // Counted before the fold check, so every big blind hand facing a steal is an
            // opportunity.
            System.Threading.Interlocked.Increment(ref _opportunities);

            // The fold decision comes entirely from the hand's FacingStealFolded flag; this class
            // does not parse the action string.
            if (!playerhand.FacingStealFolded)
                return;

            System.Threading.Interlocked.Increment(ref _folds);
        }
        public override string Header { get { return "Fold[br] BB vs. Steal"; } }
        public override string SearchTerms { get { return "StealCheckFoldBB"; } }
        public override string UserStatname { get { return "Fold"; } }
        public override StatCategories Category { get { return StatCategories.vsSteal; } }
        public override string NumericalSortKey1 { get { return "7"; } }
        public override string HeaderMouseOverText { get { return "Fold[br] BB vs. Steal"; } }
        public override string MouseOverText { get { return "This is the percentage of times you folded from the BB vs. a steal attempt" + Environment.NewLine + _folds.ToString() + " fold/raise opportunities" + Environment.NewLine + _opportunities.ToString(); } }
        /// <summary>
        /// For example, 5 folds in 20 opportunities gives 0.25. Zero opportunities gives
        /// decimal.MinValue.
        /// </summary>
        public override object Value { get { return _opportunities > 0 ? ((decimal)_folds) * 1.0m / _opportunities : decimal.MinValue; } }
        public override object Denominator { get { return _opportunities; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            return new StatFoldStealBB();
        }
    }

    /// <summary>
    /// Same counting as the big blind variant, applied to small blind hands facing a steal.
    /// </summary>
    public class StatFoldStealSB : StatBase
    {
        int _folds;
        int _opportunities;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // must be SB as target of steal
            if (playerhand.Position != PositionType.SmallBlind)
                return;

            if (!playerhand.FacingSteal)
                return;

            // Every small blind hand facing a steal is counted here, whatever it did next.
            System.Threading.Interlocked.Increment(ref _opportunities);

            if (!playerhand.FacingStealFolded)
                return;

            // Reached only when FacingStealFolded is true for this hand.
            System.Threading.Interlocked.Increment(ref _folds);
        }
        public override string Header { get { return "Fold[br] SB vs. Steal"; } }
        public override string SearchTerms { get { return "StealCheckFoldSB"; } }
        public override string UserStatname { get { return "Fold"; } }
        public override StatCategories Category { get { return StatCategories.vsSteal; } }
        public override string NumericalSortKey1 { get { return "6A"; } }
        public override string HeaderMouseOverText { get { return "Fold[br] SB vs. Steal"; } }
        public override string MouseOverText { get { return "This is the percentage of times you folded or checked from the SB vs. a steal attempt" + Environment.NewLine + _folds.ToString() + " fold/raise opportunities" + Environment.NewLine + _opportunities.ToString(); } }
        /// <summary>
        /// For example, 2 folds over 8 opportunities gives 0.25. With no opportunities the value is
        /// decimal.MinValue.
        /// </summary>
        public override object Value { get { return _opportunities > 0 ? ((decimal)_folds) * 1.0m / _opportunities : decimal.MinValue; } }
        public override object Denominator { get { return _opportunities; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            return new StatFoldStealSB();
        }
    }
    #endregion

    #region vs. Raise

    /// <summary>
    /// Tracks how often a player facing a preflop five-bet folded to it, with no position filter.
    /// </summary>
    public class StatFoldToFiveBet : StatBase
    {
        int _folds;
        int _opportunities;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Any hand without the FacingPreflopFiveBet flag is ignored, so it adds to neither
            // counter.
            if (!playerhand.FacingPreflopFiveBet)
                return;

            System.Threading.Interlocked.Increment(ref _opportunities);

            // A fold is counted only inside an opportunity, which keeps _folds at or below
            // _opportunities.
            if (playerhand.FoldedToPreflopFiveBet)
                System.Threading.Interlocked.Increment(ref _folds);
        }
        public override string Header { get { return "Fold[br] to five-bet"; } }
        public override string SearchTerms { get { return "vs4BetPlus"; } }
        public override string UserStatname { get { return "Fold"; } }
        public override StatCategories Category { get { return StatCategories.vsFourBetPlus; } }
        public override string NumericalSortKey1 { get { return "2bG"; } }
        public override string HeaderMouseOverText { get { return "Fold[br] to five-bet"; } }
        public override string MouseOverText { get { return "This is the percentage of times you folded when face with a preflop five-bet" + Environment.NewLine + _folds.ToString() + " folds" + Environment.NewLine + _opportunities.ToString(); } }
        /// <summary>
        /// For example, 1 fold in 3 opportunities gives 1.0m / 3, about 0.3333. With none,
        /// decimal.MinValue is returned.
        /// </summary>
        public override object Value { get { return _opportunities > 0 ? (decimal)_folds * 1.0m / _opportunities : decimal.MinValue; } }
        public override object Denominator { get { return _opportunities; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            // A new, zeroed instance rather than a copy of the current counts.
            return new StatFoldToFiveBet();
        }
    }

    #endregion

    #region vs. Continuation Bet
    /// <summary>
    /// Tracks folds to a flop continuation bet, across all positions.
    /// </summary>
    public class StatFoldToFlopCBet : StatBase
    {
        int _opportunities;
        int _folds;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only hands flagged FacingFlopContinuationBet count as opportunities.
            if (!playerhand.FacingFlopContinuationBet)
                return;

            System.Threading.Interlocked.Increment(ref _opportunities);
            // The fold counter rises only after the opportunity has been counted, so the ratio
            // cannot exceed 1.
            if (playerhand.FoldedToFlopContinuationBet)
                System.Threading.Interlocked.Increment(ref _folds);
        }
        public override string Header { get { return "Fold[br] Flop Cbet"; } }
        public override string SearchTerms { get { return "FlopCbet"; } }
        public override string UserStatname { get { return "Fold"; } }
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }
        public override string NumericalSortKey1 { get { return "7N"; } }
        public override string HeaderMouseOverText { get { return "Fold[br] Flop Cbet"; } }
        public override string MouseOverText { get { return Environment.NewLine + _folds.ToString() + " folds" + Environment.NewLine + _opportunities.ToString(); } }
        /// <summary>
        /// For example, 6 folds out of 10 opportunities gives 0.6. Zero opportunities returns
        /// decimal.MinValue rather than dividing.
        /// </summary>
        public override object Value { get { return _opportunities > 0 ? (decimal)_folds * 1.0m / _opportunities : decimal.MinValue; } }
        public override object Denominator { get { return _opportunities; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            // The clone starts with both counters at zero instead of copying the current counts.
            return new StatFoldToFlopCBet();
        }
    }
    #endregion
}
