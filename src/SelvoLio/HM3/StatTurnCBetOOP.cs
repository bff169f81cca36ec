/*
 * Counts turn continuation bets made out of position. A hand is an opportunity when such a bet was
 * possible and InPositionOnTurn is false, and it also counts as a bet when TurnContinuationBetMade
 * is set. Together with StatTurnCBetIP, it splits every hand with a possible turn cbet by
 * position. Interlocked raises the counters, and Value, Denominator and MouseOverText read them
 * back.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatTurnCBetOOP : StatBase
	{
		/// <summary>
		/// Counts out-of-position hands where a turn cbet was possible; this is the divisor in
		/// Value.
		/// </summary>
		private int cbetOpportunities;

		private int cbetsMade;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Rejects hands with no possible turn cbet and hands played in position.
			if (!playerhand.TurnContinuationBetPossible || playerhand.InPositionOnTurn)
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
				return "TBet OOP";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "CBet BossMode Out of Position Turn BetTurn TR";
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Turn Continuation Bet OOP %";
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.ContinuationBet;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "L01";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Turn Continuation Bet OOP %";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return string.Concat(new object[]
				{
					"P'cnt of time player bet turn out of position when preflop raiser:\r\nTurn Cbet Opp: ",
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
					// With no opportunities, decimal.MinValue is returned instead of a division by
					// zero.
					return decimal.MinValue;
				}
				// Gives a fraction, not a percentage: 5 bets in 8 opportunities yields 0.625.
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
			// Returns a new instance whose counters start at zero.
			return new StatTurnCBetOOP();
		}
	}
}
