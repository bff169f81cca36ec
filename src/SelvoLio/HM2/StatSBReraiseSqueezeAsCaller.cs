/*
 * Measures how often the small blind, after calling and then facing a squeeze, re-raises. It
 * applies the same filter as StatSBFoldToSqueezeAsCaller, plus a check that stack sizes allow a
 * 4-bet. It counts a re-raise when the preflop action string starts with "CR". Counters use
 * Interlocked increments, and Value divides re-raises by opportunities.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using SelvoLio;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatSBReraiseSqueezeAsCaller : StatBase
    {
        /// <summary>
        /// Opportunities that passed every filter, including the stack-size check.
        /// </summary>
        private int numOpportunities1;
        /// <summary>
        /// Holds the re-raise count, the numerator of Value. It is only raised after
        /// numOpportunities1.
        /// </summary>
        private int numOpportunities2;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Read once so the all-in test and the prefix test see the same string.
            string actionsString = playerhand.PreflopActionsString;
            // Stack sizes that rule out a 4-bet drop the hand, so this opportunity count can be
            // smaller than StatSBFoldToSqueezeAsCaller's for the same hands. A lone "C" while
            // all-in is dropped here as well.
            if (!(playerhand.FacingSqueezeAsCaller) || (playerhand.AllInOnPreflop && actionsString == "C") || (playerhand.Position != PositionType.SmallBlind || playerhand.No4BetPossibleDueToStackSizes))
            {
                return;
            }
            Interlocked.Increment(ref this.numOpportunities1);

            // Only a string starting with "CR" (the call, then the re-raise) counts. Any other
            // string is an opportunity without a re-raise.
            if(!(actionsString.StartsWith("CR")))
            {
                return;
            }
            Interlocked.Increment(ref this.numOpportunities2);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Squeeze/R"; }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Preflop Squeeze, SB Re-Raise to Squeeze, Re-Raise"; }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB_RR_SQZ"; }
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
            get { return "SB's Attempted Re-Raise vs. Squeeze As Caller"; }
        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Hands where he was in the Small Blind facing a squeeze as a caller (not including all-in on preflop situations)\nOpportunities: " + this.numOpportunities1.ToString() + "\nRaises: " + this.numOpportunities2.ToString(); }
        }
        public override object Value
        {
            // Example: 2 re-raises in 10 opportunities gives 0.2m. When there are no
            // opportunities, decimal.MinValue is returned.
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
            // New instance with zeroed counters; counts already gathered are not copied.
            return new StatSBReraiseSqueezeAsCaller();
        }
    }
}
