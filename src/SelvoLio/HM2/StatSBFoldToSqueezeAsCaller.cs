/*
 * Measures how often the small blind, having called and then faced a squeeze, folds.
 * ProcessPlayerHand filters each hand and counts an opportunity. It counts a fold when the preflop
 * action string begins with "CF", and both counters use Interlocked increments. Value divides
 * folds by opportunities, and Denominator and MouseOverText expose the same two counts.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using SelvoLio;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatSBFoldToSqueezeAsCaller : StatBase
    {
        /// <summary>
        /// Opportunities: small-blind hands facing a squeeze as caller, leaving out the lone all-in
        /// "C" case.
        /// </summary>
        private int numOpportunities1;
        /// <summary>
        /// Holds the fold count, the numerator of Value. It is only incremented after
        /// numOpportunities1, so it never exceeds it.
        /// </summary>
        private int numOpportunities2;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Read once and reused by both the all-in test and the prefix test below.
            string actionsString = playerhand.PreflopActionsString;
            // A hand whose whole preflop action string is "C" while all-in is dropped, and so is
            // every seat but the small blind.
            if (!(playerhand.FacingSqueezeAsCaller) || (playerhand.AllInOnPreflop && actionsString == "C") || playerhand.Position != PositionType.SmallBlind)
            {
                return;
            }
            // Raised before the fold test, so hands whose string starts with anything other than
            // "CF" still count toward the denominator.
            Interlocked.Increment(ref this.numOpportunities1);

            // Only a string starting with "CF" (the call, then the fold) counts as a fold. Any other
            // string is counted as an opportunity but never as a fold.
            if(!(actionsString.StartsWith("CF")))
            {
                return;
            }
            Interlocked.Increment(ref this.numOpportunities2);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Squeeze/FtS"; }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Preflop Squeeze, SB Fold to Squeeze"; }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB_FOLD_TO_SQZ"; }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsSqueezer; }
        }
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "AE"; }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB's Folds to Squeezes As Caller"; }
        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Hands where he was in the Small Blind facing a squeeze as a caller (not including all-in on preflop situations)\nOpportunities: " + this.numOpportunities1.ToString() + "\nFolds: " + this.numOpportunities2.ToString(); }
        }
        public override object Value
        {
            // Example: 4 opportunities with 1 fold yields 0.25m. Zero opportunities yields
            // decimal.MinValue as a no-data marker instead of a division by zero.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.numOpportunities1 > 0 ? ((decimal)this.numOpportunities2 * 1.0m / (decimal)this.numOpportunities1) : decimal.MinValue; }
        }
        // Count opportunities here in case user wants to sort them
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.numOpportunities1; }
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
            // Fresh instance with zeroed counters; counts gathered so far are not copied.
            return new StatSBFoldToSqueezeAsCaller();
        }
    }
}
