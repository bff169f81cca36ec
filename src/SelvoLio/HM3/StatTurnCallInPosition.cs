/*
 * Counts how often a player calls a turn bet. A hand is an opportunity when TurnFacingBet is set
 * and CheckTurn is not, and it also counts as a call when TurnFacingBetCall is set. The counters
 * use Interlocked and feed Value, Denominator and MouseOverText.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatTurnCallInPosition : StatBase
	{
		/// <summary>
		/// Counts hands that passed the guard; Value divides by this.
		/// </summary>
		private int turnFacingBetCount;

		/// <summary>
		/// Counts calls among those hands, so it is never larger than turnFacingBetCount.
		/// </summary>
		private int turnCallCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Hands where CheckTurn is set are dropped even if a bet was faced, as are hands where
			// no turn bet was faced.
			if (playerhand.CheckTurn || !playerhand.TurnFacingBet)
			{
				return;
			}
			Interlocked.Increment(ref this.turnFacingBetCount);
			// Hands without TurnFacingBetCall count only toward the divisor.
			if (!playerhand.TurnFacingBetCall)
			{
				return;
			}
			Interlocked.Increment(ref this.turnCallCount);
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Call IP";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Call In Position Flop Turn TR";
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Turn Facing Bet In Position Call %";
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.Turn;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "C000";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Turn Facing Bet In Position Call%";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return string.Concat(new object[]
				{
					"P'cnt of time player called having gone IP to turn bet:\r\nTurn Action: ",
					this.turnFacingBetCount,
					" Turn Call: ",
					this.turnCallCount
				});
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.turnFacingBetCount <= 0)
				{
					// With no counted hands, the stat reports decimal.MinValue.
					return decimal.MinValue;
				}
				// Gives the fraction of calls: 7 calls from 20 bets faced gives 0.35.
				return (decimal)this.turnCallCount * new decimal(10, 0, 0, false, 1) / (decimal)this.turnFacingBetCount;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.turnFacingBetCount;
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
			// Returns a new instance with counters at zero, not a copy of these counts.
			return new StatTurnCallInPosition();
		}
	}
}
