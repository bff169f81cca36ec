/*
 * Measures how often a player folds when facing a preflop four-bet. ProcessPlayerHand counts each
 * hand with FacingPreflopFourBet as an opportunity, and each of those with FoldedToPreflopFourBet
 * as a fold. Value divides the two counts and MouseOverText shows them.
 */
using SelvoLio.HM3;
using System.Threading;
using LeakBuster;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
	public class StatFoldToFourBet : StatBase
	{
		private int folds = 0;

		private int opportunities = 0;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// FoldedToPreflopFourBet is not consulted for hands that did not face a four-bet, so
			// folds in such hands are never counted.
			if (!playerhand.FacingPreflopFourBet)
			{
				return;
			}
			Interlocked.Increment(ref opportunities);
			if (!playerhand.FoldedToPreflopFourBet)
			{
				return;
			}
			Interlocked.Increment(ref folds);
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(227350);
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(227380);
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(227500);
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.vsFourBetPlus;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(227534);
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(227574);
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Unlike the continuation-bet stats, the fold count comes before the opportunity
				// count here, each after its own stored label.
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(227680) + folds.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(124656) + opportunities.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Returns folds divided by opportunities as a decimal fraction, so 2 folds of 8
				// gives 2 × 1.0 / 8 = 0.25. decimal.MinValue marks the empty case, so no division
				// by zero occurs.
				return (opportunities <= 0) ? new decimal(-1, -1, -1, true, 0) : ((decimal)folds * new decimal(10, 0, 0, false, 1) / (decimal)opportunities);
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return opportunities;
			}
		}

		public override StatAggregators Aggregator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatAggregators.Average;
			}
		}

		public override StatDataTypes DataType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatDataTypes.Percentage;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// Returns a new, zeroed instance; the counts from this one are not copied.
			return new StatFoldToFourBet();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatFoldToFourBet()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
