/*
 * Counts the hands where the player saw the river and called there, and how many of those hands
 * ended with a positive net win, then reports wins per call as a percentage. It selects hands with
 * the same test as the river-call net-dollar stat. Both counters are shared and incremented with
 * Interlocked.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatRiverCallWin : StatBase
	{
		private int winCount;

		private int callCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			if (!playerhand.SawRiver || !playerhand.CallRiver)
			{
				return;
			}
			// Counted before the win test, so losing calls are included in the denominator.
			Interlocked.Increment(ref callCount);
			// A break-even hand, where NetAmountWon is exactly 0, does not count as a win.
			if (!(playerhand.NetAmountWon > 0m))
			{
				return;
			}
			Interlocked.Increment(ref winCount);
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(308950);
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(308986);
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(309186);
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.River;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(309226);
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(309236);
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The win count comes first, then the call count, each following its own resource
				// string.
				return StringResources.Get(309380) + winCount + StringResources.Get(309442) + callCount;
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// For example, 4 wins in 10 calls gives 0.4. With no calls it returns
				// decimal.MinValue.
				return (callCount > 0) ? (((decimal)winCount * 1.0m) / (decimal)callCount) : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return callCount;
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
			return new StatRiverCallWin();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatRiverCallWin()
		{
		}
	}
}
