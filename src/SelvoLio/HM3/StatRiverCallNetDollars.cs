/*
 * For hands where the player saw the river and called there, keeps two running totals: the river
 * call amounts, and the final pots of hands that ended with a positive net win. It reports the
 * difference in currency units. Both totals are doubles, and Interlocked offers no add for double,
 * so each total is updated with a CompareExchange retry loop. Value converts cents by dividing by
 * 100, Aggregator is Sum, and there is no denominator.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatRiverCallNetDollars : StatBase
	{
		private double calledInCents;

		private double wonInCents;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			if (!playerhand.SawRiver || !playerhand.CallRiver)
			{
				return;
			}
			double oldCalled;
			double newCalled;
			// CompareExchange writes newCalled only if the field still holds oldCalled, and it
			// returns whatever value it found. A mismatch means another thread changed the total
			// in the meantime, so the loop computes the sum again.
			do
			{
				oldCalled = calledInCents;
				newCalled = calledInCents + playerhand.RiverCallAmountInCents;
			}
			while (oldCalled != Interlocked.CompareExchange(ref calledInCents, newCalled, oldCalled));
			// A pot counts only when NetAmountWon is strictly positive. On a zero or negative
			// result the call has already been added to calledInCents, but nothing is added to
			// wonInCents.
			if (!(playerhand.NetAmountWon > 0m))
			{
				return;
			}
			double oldWon;
			double newWon;
			do
			{
				oldWon = wonInCents;
				// The whole final pot is credited, not the net win. For example, a 500-cent call
				// in a won 2,000-cent pot adds 500 to calledInCents and 2,000 to wonInCents.
				newWon = wonInCents + playerhand.FinalPotSizeInCents;
			}
			while (oldWon != Interlocked.CompareExchange(ref wonInCents, newWon, oldWon));
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(308384);
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(308420);
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(308666);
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
				return StringResources.Get(308702);
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(308712);
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(308842) + calledInCents.ToString() + StringResources.Get(308890) + wonInCents.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Continuing that example, (2,000 - 500) / 100 gives 15.0. The result is negative
				// whenever the called amounts exceed the pots won.
				return (wonInCents - calledInCents) / 100.0;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Returns null because this stat is a running total rather than a ratio.
				return null;
			}
		}

		public override StatAggregators Aggregator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatAggregators.Sum;
			}
		}

		public override StatDataTypes DataType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatDataTypes.Currency;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new StatRiverCallNetDollars();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatRiverCallNetDollars()
		{
		}
	}
}
