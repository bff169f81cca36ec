/*
 * Tracks folds to a flop continuation bet for hands where CheckFlop is false, the other half of
 * the split that StatFoldToFlopCBetOOP covers. ProcessPlayerHand atomically raises opportunities,
 * then folds, so folds never exceeds opportunities, and the display properties read both counters.
 */
using SelvoLio.HM3;
using System.Threading;
using LeakBuster;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
	public class StatFoldToFlopCBetIP : StatBase
	{
		private int opportunities = 0;

		private int folds = 0;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Every hand that faced a flop continuation bet lands in exactly one of this class or
			// StatFoldToFlopCBetOOP, since the two test CheckFlop with opposite signs.
			if (!playerhand.FacingFlopContinuationBet || playerhand.CheckFlop)
			{
				return;
			}
			// Interlocked keeps the count exact when several threads pass hands to the same
			// instance at once.
			Interlocked.Increment(ref opportunities);
			if (!playerhand.FoldedToFlopContinuationBet)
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
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(226282);
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(226326);
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(226590);
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.vsContinuationBet;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(226630);
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(226644);
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Reads as a label, the opportunity count, a second label and the fold count, in
				// that order.
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(125608) + opportunities.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(226220) + folds.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Yields a fraction from 0 to 1; for example, 5 folds of 20 gives 0.25, and zero
				// opportunities gives decimal.MinValue.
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
			// The clone starts with both counters at zero, so accumulated counts are not carried
			// over.
			return new StatFoldToFlopCBetIP();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatFoldToFlopCBetIP()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
