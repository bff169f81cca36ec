/*
 * Measures the share of a player's responses to a river check-raise that were calls.
 * ProcessPlayerHand sorts each hand into at most one of three outcome counters with atomic
 * increments. Value and Denominator both use the sum of all three counters as the total. Unlike
 * the decimal-based stats above, Value here is a double with double.MinValue as its "no data"
 * result.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM2
{
	public class StatRiverCallCheckRaise : StatBase
	{
		private int foldCount;
		private int callCount;
		private int raiseCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// The else-if chain counts each hand once, with priority fold, then call, then raise
			// if more than one flag is set. Hands with none of the flags leave every counter
			// unchanged.
			if (playerhand.RiverFoldvsCheckRaise)
				Interlocked.Increment(ref this.foldCount);
			else if (playerhand.RiverCallvsCheckRaise)
				Interlocked.Increment(ref this.callCount);
			else if (playerhand.RiverRaisevsCheckRaise)
				Interlocked.Increment(ref this.raiseCount);
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(307460); }
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(307512); }
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(307766); }
		}


		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.River; }
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(307808); }
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(307818); }
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ""; }
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The total is recomputed from the three fields on each read. For example, 3
				// folds, 1 call and 0 raises gives 1.0 / 4 = 0.25. With no responses at all, it
				// returns double.MinValue.
				return this.foldCount + this.callCount + this.raiseCount > 0 ? this.callCount * 1.0d / (this.foldCount + this.callCount + this.raiseCount) : double.MinValue;
			}
		}

		public override object Denominator
		{
			// Returns the same three-way sum that Value divides by, so the two stay consistent.
			[MethodImpl(MethodImplOptions.NoInlining)] get { return this.foldCount + this.callCount + this.raiseCount; }
		}

		public override StatAggregators Aggregator
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; }
		}

		public override StatDataTypes DataType
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; }
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// Clone returns a fresh instance with all three counters at zero rather than a copy.
			return new StatRiverCallCheckRaise();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatRiverCallCheckRaise()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
