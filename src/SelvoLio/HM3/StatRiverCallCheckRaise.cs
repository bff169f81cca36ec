/*
 * Sorts each hand's river reply to a check-raise into fold, call or raise, and reports calls as a
 * share of all three. The flags are tested in that order, so a hand carrying more than one flag is
 * counted once, under the first flag that matches. Hands with none of the flags leave every
 * counter unchanged. Value and Denominator each recompute the sum of the three Interlocked
 * counters.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatRiverCallCheckRaise : StatBase
	{
		private int foldCount;

		private int callCount;

		private int raiseCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Fold is tested first and returns immediately, so the call and raise flags are not
			// consulted for that hand.
			if (playerhand.RiverFoldVsCheckRaise)
			{
				Interlocked.Increment(ref foldCount);
				return;
			}
			// If neither fold nor call applies, a raise is counted when flagged; otherwise the
			// hand is dropped.
			if (!playerhand.RiverCallVsCheckRaise)
			{
				if (!playerhand.RiverRaiseVsCheckRaise)
				{
					return;
				}
				Interlocked.Increment(ref raiseCount);
				return;
			}
			Interlocked.Increment(ref callCount);
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(307460);
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(307512);
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(307766);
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
				return StringResources.Get(307808);
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringResources.Get(307818);
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "";
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Uses double rather than decimal. For example, 2 folds, 3 calls and 1 raise give
				// 3 / 6 = 0.5, and a zero total yields double.MinValue. The divisions by 1.0 leave
				// the values unchanged.
				return (double)(foldCount + callCount + raiseCount) > 0.0 ? ((double)callCount / 1.0 / ((double)(foldCount + callCount + raiseCount) / 1.0)) : double.MinValue;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The same sum that Value divides by, returned as an int.
				return foldCount + callCount + raiseCount;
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
			return new StatRiverCallCheckRaise();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatRiverCallCheckRaise()
		{
		}
	}
}
