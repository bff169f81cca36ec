/*
 * Measures the share of a player's river bets that are at most 45% of the pot after the turn.
 * ProcessPlayerHand counts each river bet, and each small one, with Interlocked increments. Value
 * divides the two counts. Clone yields a fresh, zeroed counter pair.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM2
{
	public class StatRiverBetSizeUnderHalfPot : StatBase
	{
		private int riverBetCount;
		private int underHalfPotCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			if (playerhand.BetRiver)
			{
				Interlocked.Increment(ref this.riverBetCount);
				// This window has only an upper bound, so very small bets count too. For a
				// 1000-cent pot, a bet of 450 counts and 451 does not. Bets above 45% and up to
				// 60% fall into none of the three size windows shown here.
				if (playerhand.RiverBetAmountInCents <= (double) playerhand.PotSizeAfterTurnInCents * 0.45)
					Interlocked.Increment(ref this.underHalfPotCount);
			}
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(305916); }
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(304568); }
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(305966); }
		}


		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.BetSize; }
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(306022); }
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(306036); }
		}

		public override string MouseOverText
		{
			// The suffix is the number of river bets seen, the same value as Denominator.
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(301656) + this.riverBetCount.ToString(); }
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Yields decimal.MinValue when nothing has been counted, keeping "no data" apart
				// from a true 0%. For example, 1 small bet out of 5 gives 0.2.
				return this.riverBetCount > 0 ? this.underHalfPotCount * 1.0m / this.riverBetCount : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return this.riverBetCount; }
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
			// A new instance starts with both counts at zero.
			return new StatRiverBetSizeUnderHalfPot();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatRiverBetSizeUnderHalfPot()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
