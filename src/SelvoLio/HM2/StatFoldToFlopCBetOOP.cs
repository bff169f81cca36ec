/*
 * Tracks folds to a flop continuation bet for hands where CheckFlop is true. Each processed hand
 * may raise opportunities and then folds, both atomically. Value turns the two counters into a
 * fold fraction, and Denominator exposes the opportunity count.
 */
using SelvoLio.HM3;
using System.Threading;
using LeakBuster;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
	public class StatFoldToFlopCBetOOP : StatBase
	{
		private int opportunities = 0;

		private int folds = 0;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Both a faced flop continuation bet and a checked flop are needed; a hand that fails
			// either test leaves both counters untouched.
			if (!playerhand.FacingFlopContinuationBet || !playerhand.CheckFlop)
			{
				return;
			}
			Interlocked.Increment(ref opportunities);
			// Only hands already counted as opportunities can reach the fold increment.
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
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(226760);
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(226806);
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(227126);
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
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(227180);
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(227220);
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Built from the current counters on each read, so it reflects the hands processed
				// up to that moment.
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(125608) + opportunities.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(226220) + folds.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// 1.0 is written as 10 at scale 1, so 1 fold of 3 gives
				// 0.3333333333333333333333333333 at decimal precision. With opportunities at zero,
				// decimal.MinValue is returned rather than dividing.
				return (opportunities <= 0) ? new decimal(-1, -1, -1, true, 0) : ((decimal)folds * new decimal(10, 0, 0, false, 1) / (decimal)opportunities);
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Returns the boxed opportunity count, which is the divisor Value uses.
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
			return new StatFoldToFlopCBetOOP();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatFoldToFlopCBetOOP()
		{
			// Runs on every construction, including the fresh instances that Clone creates.
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
