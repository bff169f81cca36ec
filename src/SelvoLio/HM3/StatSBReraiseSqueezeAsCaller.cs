/*
 * Tracks how often a small-blind player who called and then faced a squeeze re-raised, read from
 * the action-string prefix "CR". ProcessPlayerHand filters each hand and updates the denominator
 * and numerator with Interlocked increments, and Value derives the ratio. The other properties
 * return fixed labels and settings under the vs-squeezer category. The filter matches
 * StatSBFoldToSqueezeAsCaller, except that hands where stack sizes ruled out a four-bet are left
 * out entirely.
 */
using System.ComponentModel;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Counts small-blind hands where the player had called and then faced a squeeze, and the share
    /// whose action string starts with "CR".
    /// </summary>
    public class StatSBReraiseSqueezeAsCaller : StatBase
    {
        /// <summary>
        /// Qualifying hands whose action string begins with "CR".
        /// </summary>
        private int _myBadCounter;
        /// <summary>
        /// Hands that pass every exclusion in ProcessPlayerHand.
        /// </summary>
        private int _myGoodCounter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The all-in check pairs with "K" under &&, so only that exact combination is skipped
            // by it. No4BetPossibleDueToStackSizes drops hands where a re-raise was not an option,
            // keeping them out of the denominator.
            if (playerhand.FacingSqueezeAsCaller == false || playerhand.AllInOnPreFlop == true && playerhand.PreFlopActionsString == "K" ||
                playerhand.Position != PositionType.SmallBlind || playerhand.No4BetPossibleDueToStackSizes == true)
            {
                return;
            }

            Interlocked.Increment(ref _myGoodCounter);
            // The match is on the exact prefix "CR"; any other opening sequence counts only
            // toward the denominator.
            if (playerhand.PreFlopActionsString.StartsWith("CR") == false)
            {
                return;
            }

            Interlocked.Increment(ref _myBadCounter);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SBSQZ4BET_BB"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SBSQZ4BET_BB_STAT_TERMS"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SBSQZ4BET_BB_QM"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsSqueezer; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "5964"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SBSQZ4BET_BB_HEADER_TT"; }
        }

        public override string MouseOverText
        {
            // The format is denominator then numerator, e.g. "SB Sqz 4Bet:12/3".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB Sqz 4Bet:" + _myGoodCounter + "/" + _myBadCounter; }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _myGoodCounter > 0 ? ((decimal)_myBadCounter * 1.0M) / (decimal)_myGoodCounter : decimal.MinValue; }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _myGoodCounter; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a new instance with zeroed counters, not a copy of the current tallies.
            return new StatSBReraiseSqueezeAsCaller();
        }
    }
}
