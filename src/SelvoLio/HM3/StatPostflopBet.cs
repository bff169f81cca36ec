/*
 * Measures the share of postflop decisions that were bets, counting only streets where the player
 * checked or bet, pooled over flop, turn and river. Each such street a player saw adds one
 * opportunity, and a bet on it also adds one act, so a single hand contributes zero to three
 * opportunities. The getters turn these pooled counts into a ratio for display.
 */
using System.ComponentModel;

using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.CompilerServices;
namespace SelvoLio.HM3
{
    /// <summary>
    /// Stat class
    /// </summary>
    public class StatPostflopBet : StatBase
	{
		#region Local Fields (2) 

		/// <summary>
		/// Bets across all streets; each is counted together with an opportunity on the same
		/// street, so it never exceeds _myOpportunities.
		/// </summary>
		private int _myActs;
		/// <summary>
		/// Streets seen on which the player either checked or bet, summed over flop, turn and
		/// river.
		/// </summary>
		private int _myOpportunities;

		#endregion Local Fields 

		#region Instance Methods (1) 

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// A seen street on which neither the check flag nor the bet flag is set adds nothing
			// to either counter.
			if (playerhand.SawFlop)
			{
				if (playerhand.CheckFlop || playerhand.BetFlop)
				{
					Interlocked.Increment(ref this._myOpportunities);
					if (playerhand.BetFlop)
					{
						Interlocked.Increment(ref this._myActs);
					}
				}
			}
			// Turn and river are tested separately from the flop, e.g. check flop, bet turn and no
			// river gives 2 opportunities and 1 act.
			if (playerhand.SawTurn && (playerhand.CheckTurn || playerhand.BetTurn))
			{
				Interlocked.Increment(ref this._myOpportunities);
				if (playerhand.BetTurn)
				{
					Interlocked.Increment(ref this._myActs);
				}
			}
			if (playerhand.SawRiver && (playerhand.CheckRiver || playerhand.BetRiver))
			{
				Interlocked.Increment(ref this._myOpportunities);
				if (playerhand.BetRiver)
				{
					Interlocked.Increment(ref this._myActs);
				}
			}
		}

		#endregion Instance Methods 

		#region Instance Properties (11) 

		public override string Header
		{
            [MethodImpl(MethodImplOptions.NoInlining)]


            get { return StatsLanguage.StatName_General_PostflopBetting; }
		}
		public override string SearchTerms
		{
	    	[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return Searchterms.NoSearchTerms; }
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return StatsLanguage.StatName_General_PostflopBetting; }
		}
		public override StatCategories Category
		{
            [MethodImpl(MethodImplOptions.NoInlining)]


            get { return StatCategories.PostflopOverall; }
		}
		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return StatsLanguage.Xsl_stats_postflop_overall_key; }
		}
		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return StatsLanguage.StatName_General_PostflopBettingMouseover; }
		}
		/// <summary>
		/// Empty tooltip, so the raw counts surface only through Denominator and Value.
		/// </summary>
		public override string MouseOverText
		{
	    	[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return string.Empty; }
		}
		/// <summary>
		/// Ratio in 0..1 over all counted streets; with no opportunities it returns
		/// decimal.MinValue rather than 0, so an empty sample is not reported as a zero rate.
		/// </summary>
		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._myOpportunities > 0 ? ((decimal)this._myActs) * 1.0M / (decimal)this._myOpportunities : decimal.MinValue; }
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
		/// The new instance has both counters at zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new StatPostflopBet();
		}

		#endregion Public Methods 
    }
}
