/*
 * Measures how often a player's river bet is above 70% and at most 85% of the pot after the turn,
 * out of all hands where they bet the river. ProcessPlayerHand is called once per hand and only
 * increments the two counters. Value, Denominator and MouseOverText then read those counters. The
 * increments go through Interlocked, so hands can be processed concurrently on the same instance
 * without losing counts.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM2
{
	public class StatRiverBetSizeThreeQuartersPot : StatBase
	{
		private int riverBetCount;
		private int threeQuartersPotCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			if (playerhand.BetRiver)
			{
				Interlocked.Increment(ref this.riverBetCount);
				// The pot is cast to double and scaled, so for a 1000-cent pot the window is 700 <
				// bet <= 850: a bet of 850 counts, while a bet of exactly 700 does not.
				if (playerhand.RiverBetAmountInCents > (double) playerhand.PotSizeAfterTurnInCents * 0.7 && playerhand.RiverBetAmountInCents <= (double) playerhand.PotSizeAfterTurnInCents * 0.85)
					Interlocked.Increment(ref this.threeQuartersPotCount);
			}
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(305226); }
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(305264); }
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(305366); }
		}


		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.BetSize; }
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(305412); }
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(305426); }
		}

		public override string MouseOverText
		{
			// Appends the river-bet sample size, the same number Denominator returns, to a
			// looked-up text.
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(301656) + this.riverBetCount.ToString(); }
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// With no river bets this returns decimal.MinValue as a "no data" marker instead
				// of dividing by zero. Three matching bets out of four gives 0.75.
				return this.riverBetCount > 0 ? this.threeQuartersPotCount * 1.0m / this.riverBetCount : decimal.MinValue;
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
			// Returns a new instance with both counters at zero, so accumulated counts are not
			// carried over to the clone.
			return new StatRiverBetSizeThreeQuartersPot();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatRiverBetSizeThreeQuartersPot()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
