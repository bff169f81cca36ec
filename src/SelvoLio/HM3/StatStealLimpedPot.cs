using System;
using System.Diagnostics;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
	/// <summary>
	/// Implementation of StatStealLimpedPot
	/// </summary>
	public class StatStealLimpedPot : StatBase
	{
		/// <summary>
		/// Process a hand for the PFR vs Limped Pot
		/// </summary>
		/// <param name="playerhand">The HM3PlayerHand to process</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Only hands where the player faced one or more limpers are opportunities; all other
			// hands leave both counters unchanged.
			if (!(playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper || playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers))
				return;
			// The opportunity is counted before the raise check, so numtimesrepped can never
			// exceed numopportunities.
			Interlocked.Increment(ref numopportunities);
			if (!playerhand.DidPfr)
				return;
			// A pre-flop raise in a limped pot counts as a success.
			Interlocked.Increment(ref numtimesrepped);
		}

		
		/// <summary>
		/// Gets the Header that this STat should display
		/// </summary>
		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return "PFR vs Limp"; }
		}
		/// <summary>
		/// Gets the SearchTerms for this Stat
		/// </summary>
		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return "pfr vs limp pfr vs limper pfr vs limp pot limped opened limped pot pfr vs limpers"; }
		}
		/// <summary>
		/// Gets the Name of this Stat as it should be displayed to the User
		/// </summary>
		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return "PFR vs Limper"; }
		}
		/// <summary>
		/// Gets the Category that this STat belongs to
		/// </summary>
		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsLimpedPot; }
		}
        /// <summary>
        /// Gets the Numerical Sort Key 1
        /// </summary>
		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return "75"; }
		}
		/// <summary>
		/// Gets the Mouse Over text that should go with this Stat Headers
		/// </summary>
		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Pre-Flop Raise vs. Limped Pot"; }
		}
		/// <summary>
		/// Gets the Mouse Over text that should go with this Stat on the HUD
		/// </summary>
		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Players PFR" + this.numtimesrepped.ToString() + " players limped in front of them" + this.numopportunities.ToString(); }
		}
		/// <summary>
		/// Gets the Value of the stat
		/// </summary>
		public override Object Value
		{
			// Ratio of raises to opportunities, e.g. 3 of 12 gives 0.25; decimal.MinValue marks a
			// stat with no opportunities instead of dividing by zero.
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.numopportunities > 0 ? (decimal)this.numtimesrepped * 1.0m / (decimal)this.numopportunities : decimal.MinValue; }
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
			return new StatStealLimpedPot();
		}
		
        /// <summary>
        /// Standard Constructor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatStealLimpedPot()
        {
        }

        int numopportunities;
		int numtimesrepped;
	}
}
