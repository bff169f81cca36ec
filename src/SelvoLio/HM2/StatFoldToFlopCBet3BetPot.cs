/*
 * Counts how often a player folds to a flop continuation bet in a three-bet pot with no four-bet,
 * and reports that as a fold rate. ProcessPlayerHand filters each hand and atomically raises
 * opportunities, then folds. Value, Denominator and MouseOverText read the two counters back.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using LeakBuster;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
	public class StatFoldToFlopCBet3BetPot : StatBase
	{
		private int opportunities = 0;

		private int folds = 0;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// The hand is skipped unless all of these hold: a flop continuation bet was faced;
			// PreflopActionsString has at most two characters; the pot counts as three-bet (the
			// player faced or made one, or could three-bet and the action string equals the stored
			// constant); and no four-bet was faced or made. PreflopActionsString is read only once
			// the first test passes.
			if (!playerhand.FacingFlopContinuationBet || playerhand.PreflopActionsString.Length >= 3 || (!playerhand.FacingPreflopThreeBet && !playerhand.DidThreeBet && (!playerhand.CouldThreeBet || !(playerhand.PreflopActionsString == tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110432)))) || (playerhand.FacingPreflopFourBet || playerhand.DidFourBet || playerhand.PreflopActionsString.Length > 2))
			{
				return;
			}
			Interlocked.Increment(ref opportunities);
			// A fold counts either through the FoldedToFlopContinuationBet flag or when
			// FlopActionsString starts with the stored prefix, and the string is read only if the
			// flag is false.
			if (!playerhand.FoldedToFlopContinuationBet && !playerhand.FlopActionsString.StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488)))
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
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(225602);
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(225658);
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(225998);
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.ThreeBetPots;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(205044);
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(226052);
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(125608) + opportunities.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(226220) + folds.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The second decimal is 10 at scale 1, that is 1.0, so 3 folds over 12
				// opportunities gives 0.25. With no opportunities, decimal.MinValue is returned in
				// place of a division by zero.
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
			return new StatFoldToFlopCBet3BetPot();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatFoldToFlopCBet3BetPot()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
