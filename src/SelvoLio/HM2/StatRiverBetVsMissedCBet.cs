/*
 * Measures how often a player bets the river in spots where the opponent skipped a continuation
 * bet. The denominator counts hands where the opponent checked a river c-bet chance with the
 * player in position, or checked a turn c-bet chance with the player out of position.
 * ProcessPlayerHand only adds to the numerator inside that same branch, so the numerator can never
 * exceed the denominator. Value divides the two, and Clone gives an empty instance.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM2
{
	public class StatRiverBetVsMissedCBet : StatBase
	{
		private int missedCBetCount;
		private int riverBetCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Either flag alone qualifies the hand, and a hand with both flags set is still
			// counted once.
			if (playerhand.OpponentCheckedRiverContinuationBetAndPlayerIsInPosition || playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsOutOfPosition)
			{
				Interlocked.Increment(ref this.missedCBetCount);
				// A river bet outside the qualifying spots is ignored entirely.
				if (playerhand.BetRiver)
					Interlocked.Increment(ref this.riverBetCount);
			}
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(306170); }
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(306224); }
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(306524); }
		}


		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsMissedCbet; }
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(199202); }
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return ProtectedStrings.Get(306578); }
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
				// Returns decimal.MinValue when no qualifying spot has occurred. Otherwise the
				// result is a fraction, for example 3 bets in 6 spots gives 0.5.
				return this.missedCBetCount > 0 ? this.riverBetCount * 1.0m / this.missedCBetCount : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return this.missedCBetCount; }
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
			return new StatRiverBetVsMissedCBet();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatRiverBetVsMissedCBet()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
