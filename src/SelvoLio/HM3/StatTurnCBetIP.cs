/*
 * Measures how often a player makes a turn continuation bet when in position on the turn. Each
 * hand where such a bet was possible and InPositionOnTurn is true adds one opportunity, and a made
 * bet also adds one to the second counter; both are raised with Interlocked. Value turns the pair
 * into a fraction for display and averaging.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatTurnCBetIP : StatBase
	{
		private int cbetOpportunities;

		private int cbetsMade;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// This is the mirror of StatTurnCBetOOP, which takes exactly the hands this guard
			// drops when the bet was possible but InPositionOnTurn is false.
			if (!playerhand.TurnContinuationBetPossible || !playerhand.InPositionOnTurn)
			{
				return;
			}
			Interlocked.Increment(ref this.cbetOpportunities);
			// A hand without a bet stops here, after its opportunity has already been counted.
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
				return "TBet IP";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "CBet BossMode Continuation Bet In Position Turn BetTurn TR";
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Turn Continuation Bet Made In Position %";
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
				return "Turn Continuation Bet In Position %";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return string.Concat(new object[]
				{
					"P'cnt of time player made bet on turn in position when preflop raiser:\r\nTurn Cbet Opp: ",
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
					// This is returned when no opportunity was counted, which avoids a division by
					// zero.
					return decimal.MinValue;
				}
				// Gives the ratio of bets to opportunities, not multiplied by 100: 1 bet in 4
				// opportunities gives 0.25.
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
			// Returns a new instance with zeroed counters.
			return new StatTurnCBetIP();
		}
	}
}
