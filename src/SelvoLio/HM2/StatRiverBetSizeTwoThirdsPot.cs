/*
 * Measures how often a player's river bet is above 60% and at most 70% of the pot after the turn,
 * out of all river bets. ProcessPlayerHand increments the counters atomically once per hand, and
 * Value divides them afterwards. A bet of exactly 70% falls into this window, not into the
 * three-quarters window, which starts strictly above 70%.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM2
{
	public class StatRiverBetSizeTwoThirdsPot : StatBase
	{
		private int riverBetCount;
		private int twoThirdsPotCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			if (playerhand.BetRiver)
			{
				Interlocked.Increment(ref this.riverBetCount);
				// For a 900-cent pot, only bets with 540 < bet <= 630 count. Every river bet still
				// adds to the denominator above, whether or not it falls in the window.
				if (playerhand.RiverBetAmountInCents > (double) playerhand.PotSizeAfterTurnInCents * 0.6 && playerhand.RiverBetAmountInCents <= (double) playerhand.PotSizeAfterTurnInCents * 0.7)
					Interlocked.Increment(ref this.twoThirdsPotCount);
			}
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(305570); }
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(305608); }
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(305710); }
		}


		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.BetSize; }
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(305756); }
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(305770); }
		}

		public override string MouseOverText
		{
			// Appends the river-bet count, which is the denominator of Value.
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(301656) + this.riverBetCount.ToString(); }
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// decimal.MinValue marks "no river bets yet". Otherwise the result is a fraction
				// from 0 to 1, for example 2 of 8 gives 0.25.
				return this.riverBetCount > 0 ? this.twoThirdsPotCount * 1.0m / this.riverBetCount : decimal.MinValue;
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
			// The clone starts empty and does not copy the counters of this instance.
			return new StatRiverBetSizeTwoThirdsPot();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatRiverBetSizeTwoThirdsPot()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
