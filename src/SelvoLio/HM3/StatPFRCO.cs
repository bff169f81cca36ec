/*
 * Measures how often a player's first preflop action from the Cutoff is a raise, over playable
 * hands where stack sizes allowed one. ProcessPlayerHand takes one hand per call and feeds two
 * counters. The getters turn those counters into a ratio, a denominator and a tooltip.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	/// <summary>
	/// Stat class
	/// </summary>
	public class StatPFRCO : StatBase
	{
		#region Local Fields (2) 

		/// <summary>
		/// Number of qualifying Cutoff hands; this is the denominator of Value.
		/// </summary>
		private int _myOpportunities;
		/// <summary>
		/// Raises among those hands; it never exceeds _myOpportunities because it is only
		/// incremented inside the same branch.
		/// </summary>
		private int _mypfrActs;

		#endregion Local Fields 

		#region Instance Methods (1) 

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// StatPFRCO
			if (playerhand.IsHandPlayable
				&& playerhand.Position == PositionType.Cutoff
				&& !playerhand.NoPfrPossibleDueToStackSizes)
			{
				// Interlocked makes each increment atomic, so concurrent calls on one instance
				// don't lose counts.
				Interlocked.Increment(ref this._myOpportunities);
				// Only the start of the preflop action string is checked, so a raise that follows
				// some other first action is not counted.
				if (playerhand.PreFlopActionsString.StartsWith(HM3Constants.PlayerActionR))
				{
					Interlocked.Increment(ref this._mypfrActs);
				}
			}
		}

		#endregion Instance Methods 

		#region Instance Properties (11) 

		public override string Header
		{
            [MethodImpl(MethodImplOptions.NoInlining)]


            get { return StatsLanguage.PfrCO; }
		}
		public override string SearchTerms
		{
	    	[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return Searchterms.NoSearchTerms; }
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return StatsLanguage.PfrCOFullname; }
		}
		public override StatCategories Category
		{
            [MethodImpl(MethodImplOptions.NoInlining)]


            get { return StatCategories.PFR; }
		}
		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return StatsLanguage.Xsl_stats_PFR_key; }
		}
		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return StatsLanguage.PfrMouseOver + StatsLanguage.PosCutoff; }
		}
		/// <summary>
		/// Tooltip text built from the opportunity count followed by the raise count.
		/// </summary>
		public override string MouseOverText
		{
	    	[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return Mouseovertext.PFRR1 + this._myOpportunities.ToString() + Mouseovertext.PFRR2 + _mypfrActs.ToString(); }
		}
		/// <summary>
		/// Ratio in 0..1, e.g. 3 raises in 12 opportunities gives 0.25; with zero opportunities it
		/// returns 0 instead of dividing by zero.
		/// </summary>
		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._myOpportunities > 0 ? ((decimal)_mypfrActs) * 1.0M / (decimal)this._myOpportunities : 0.0M; }
		}
		public override object Denominator
		{
	    	[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return this._myOpportunities; }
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

		#endregion Instance Properties 

		#region Public Methods (1) 

		/// <summary>
		/// Yields a fresh instance with zeroed counters, not a copy of the counts gathered so far.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new StatPFRCO();
		}

		#endregion Public Methods 
	}
}
