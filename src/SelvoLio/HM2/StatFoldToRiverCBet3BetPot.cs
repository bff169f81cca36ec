/*
 * Measures folds to a river continuation bet, limited to three-bet pots with no four-bet.
 * ProcessPlayerHand applies the same three-bet-pot preflop filter as StatFoldToFlopCBet3BetPot. It
 * then atomically raises opportunities and, on a fold, folds, and Value reports the resulting
 * fraction.
 */
using SelvoLio.HM3;
using System.Threading;
using LeakBuster;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
	public class StatFoldToRiverCBet3BetPot : StatBase
	{
		private int opportunities = 0;

		private int folds = 0;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// The hand is skipped unless a river continuation bet was faced, the pot counts as
			// three-bet (the player faced or made a three-bet, or could three-bet and
			// PreflopActionsString equals the stored constant), no four-bet was faced or made, and
			// PreflopActionsString has at most two characters. For example, a hand with
			// DidThreeBet true and a two-character action string passes, while the same hand with
			// DidFourBet true is dropped.
			if (!playerhand.FacingRiverContinuationBet || (!playerhand.FacingPreflopThreeBet && !playerhand.DidThreeBet && (!playerhand.CouldThreeBet || !(playerhand.PreflopActionsString == tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110432)))) || (playerhand.FacingPreflopFourBet || playerhand.DidFourBet || playerhand.PreflopActionsString.Length > 2))
			{
				return;
			}
			Interlocked.Increment(ref opportunities);
			// Only the FoldedToRiverContinuationBet flag decides the fold; unlike the flop
			// version, no action-string prefix is checked.
			if (!playerhand.FoldedToRiverContinuationBet)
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
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(228234);
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(228292);
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(228634);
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
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(228690);
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(228700);
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Shows the opportunity count before the fold count, each after a stored label.
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(128150) + opportunities.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(228170) + folds.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Equals folds divided by opportunities as a fraction, so 1 fold of 4 gives 0.25;
				// decimal.MinValue is returned when no hand qualified.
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
			return new StatFoldToRiverCBet3BetPot();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatFoldToRiverCBet3BetPot()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
