/*
 * Follows the same counting scheme as StatTurnCBet3BetPot. Here a hand qualifies when a turn
 * continuation bet was possible and the player either made a preflop 4-bet or faced one.
 * ProcessPlayerHand raises the two fields with Interlocked, and Value, Denominator and
 * MouseOverText read them.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatTurnCBet4BetPot : StatBase
	{
		/// <summary>
		/// Counts qualifying hands; Value divides by this and Denominator reports it.
		/// </summary>
		private int cbetOpportunities;

		/// <summary>
		/// Counts qualifying hands in which the turn continuation bet was made. It never exceeds
		/// cbetOpportunities, since it is raised only after that counter.
		/// </summary>
		private int cbetsMade;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Unlike the 3-bet pot stat, the 3-bet flags are not checked here; any 4-bet made or
			// faced is enough.
			if (!playerhand.TurnContinuationBetPossible || (!playerhand.DidFourBet && !playerhand.FacingPreFlopFourBet))
			{
				return;
			}
			Interlocked.Increment(ref this.cbetOpportunities);
			if (!playerhand.TurnContinuationBetMade)
			{
				return;
			}
			Interlocked.Increment(ref this.cbetsMade);
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "BetTurn 4B";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Continuation Bet Turn 4Bet TR TR";
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Turn 4Bet Pot Continuation Bet %";
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.FourBetPlus;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "L001";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Turn 4Bet Pot Continuation Bet %";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return string.Concat(new object[]
				{
					"P'cnt of time player bet turn where player bet preflop or player faced pfr, given turn check to player, preflop player did 4b or faced 5b: \r\nTurn Cbet Opp: ",
					this.cbetOpportunities,
					" Turn Cbet: ",
					this.cbetsMade
				});
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.cbetOpportunities <= 0)
				{
					// decimal.MinValue marks a player with no qualifying hands.
					return decimal.MinValue;
				}
				// Multiplying by 1.0 keeps the result a fraction: 2 bets in 5 opportunities gives
				// 0.4.
				return (decimal)this.cbetsMade * new decimal(10, 0, 0, false, 1) / (decimal)this.cbetOpportunities;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.cbetOpportunities;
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
			return new StatTurnCBet4BetPot();
		}
	}
}
