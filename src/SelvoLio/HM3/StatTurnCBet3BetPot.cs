/*
 * Tracks how often a player makes a turn continuation bet in pots where they made or faced a
 * preflop 3-bet and neither made nor faced a 4-bet. ProcessPlayerHand runs once per hand and
 * raises two counters with Interlocked, so hands may arrive from several threads; Value,
 * Denominator and MouseOverText read those counters back.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatTurnCBet3BetPot : StatBase
	{
		private int cbetOpportunities;

		private int cbetsMade;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Skips the hand when no turn cbet was possible, when neither 3-bet flag is set, or
			// when either 4-bet flag is set.
			if (!playerhand.TurnContinuationBetPossible || (!playerhand.FacingPreFlopThreeBet && !playerhand.DidThreeBet) || (playerhand.DidFourBet || playerhand.FacingPreFlopFourBet))
			{
				return;
			}
			// The opportunity is counted before the bet check, so a hand with no bet still adds to
			// the divisor.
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
				return "BetTurn 3B";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Continuation Bet Turn 3Bet TR TR";
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Turn 3Bet Pot Continuation Bet %";
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.ThreeBetPots;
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
				return "Turn 3Bet Pot Continuation Bet %";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return string.Concat(new object[]
				{
					"P'cnt of time player bet turn where player bet preflop or player faced pfr, given turn check to player, preflop player did 3b and didnt 4b: \r\nTurn Cbet Opp: ",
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
					// With no opportunities, decimal.MinValue is returned instead of dividing by
					// zero.
					return decimal.MinValue;
				}
				// new decimal(10, 0, 0, false, 1) is 1.0, so this is a plain fraction: 3 bets in 4
				// opportunities gives 0.75.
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
			// Gives a fresh instance with both counters at zero; the counts of this instance are
			// not copied.
			return new StatTurnCBet3BetPot();
		}
	}
}
