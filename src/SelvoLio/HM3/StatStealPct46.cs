using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
	/// <summary>
	/// Implementation of StatStealPct46
	/// </summary>
	public class StatStealPct46 : StatBase
	{
		/// <summary>
		/// Process a hand for the % 46 Steal
		/// </summary>
		/// <param name="playerhand">The HM3PlayerHand to process</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Both bounds are inclusive, so stacks of exactly 4 or 6 big blinds also count in the
			// neighbouring 0-4 or 6-8 stat.
			if (!(playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened && playerhand.StackSizeInBb <= 6 && playerhand.StackSizeInBb >= 4
				&& (playerhand.Position == PositionType.Cutoff || playerhand.Position == PositionType.Button || playerhand.Position == PositionType.SmallBlind)))
				return;
			// The opportunity is counted before the raise check, so numstolen can never exceed
			// numopportunities.
			Interlocked.Increment(ref numopportunities);
			if (!playerhand.DidPfr)
				return;
			// Any pre-flop raise in this spot counts as a steal, whether or not the blinds fold.
			Interlocked.Increment(ref numstolen);
		}

		
		/// <summary>
		/// Gets the Header that this STat should display
		/// </summary>
		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Stl 4-6"; }
		}
		/// <summary>
		/// Gets the SearchTerms for this Stat
		/// </summary>
		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return "stl% stl stl pct stl 0-4 stl 0 to 4 0-4 0 to 4"; }
		}
		/// <summary>
		/// Gets the Name of this Stat as it should be displayed to the User
		/// </summary>
		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Steal 4-6"; }
		}
		/// <summary>
		/// Gets the Category that this STat belongs to
		/// </summary>
		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Steal; }
		}
        /// <summary>
        /// Gets the Numerical Sort Key 1
        /// </summary>
		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return "34"; }
		}
		/// <summary>
		/// Gets the Mouse Over text that should go with this Stat Headers
		/// </summary>
		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Successful Steal in Steal Situations with Stack Depths 4-6BBs"; }
		}
		/// <summary>
		/// Gets the Mouse Over text that should go with this Stat on the HUD
		/// </summary>
		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Players PFR" + this.numstolen.ToString() + " times out of " + this.numopportunities.ToString(); }
		}
		/// <summary>
		/// Gets the Value of the stat
		/// </summary>
		public override Object Value
		{
			// Ratio of steals to opportunities, e.g. 2 of 8 gives 0.25; decimal.MinValue marks a
			// stat with no opportunities instead of dividing by zero.
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.numopportunities > 0 ? (decimal)this.numstolen * 1.0m / (decimal)this.numopportunities : decimal.MinValue; }
		}
		/// <summary>
		/// Gets the Denominator from last time the value was calculated, or 1 if the stat does not have a denominator
		/// </summary>
		public override Object Denominator
		{
			// Returns the opportunity count so the Average aggregator can weight this value by it.
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.numopportunities; }
		}
		/// <summary>
		/// Gets the Aggregation Type that should be used for this stat
		/// </summary>
		public override StatAggregators Aggregator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
		}
		/// <summary>
		/// Gets the format this status should be expressed in
		/// </summary>
		public override StatDataTypes DataType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
		}
		/// <summary>
		/// Make a deep copy of this object
		/// </summary>
		/// <returns>The Deep Copied object</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public override Object Clone()
		{
			// Returns a fresh instance with zeroed counters rather than a copy of the accumulated
			// counts.
			return new StatStealPct46();
		}
		
        /// <summary>
        /// Standard Constructor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatStealPct46()
        {
        }

        int numopportunities;
		int numstolen;
	}
}
