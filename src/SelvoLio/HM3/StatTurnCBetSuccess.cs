/*
 * Measures how often a turn continuation bet succeeds once it is made. Unlike the other turn cbet
 * stats, the divisor is bets made rather than opportunities. Each hand with
 * TurnContinuationBetMade adds one to cbetsExamined, and TurnContinuationBetSuccess on such a hand
 * adds one to cbetsSuccessful. Both counters use Interlocked and are read by Value, Denominator
 * and MouseOverText.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatTurnCBetSuccess : StatBase
	{
		/// <summary>
		/// Counts every hand where a turn cbet was made, whatever its position or pot type.
		/// </summary>
		private int cbetsExamined;

		private int cbetsSuccessful;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			if (!playerhand.TurnContinuationBetMade)
			{
				return;
			}
			Interlocked.Increment(ref this.cbetsExamined);
			// TurnContinuationBetSuccess is only checked on hands that had a bet, so a success
			// flag on a hand without one is never counted.
			if (!playerhand.TurnContinuationBetSuccess)
			{
				return;
			}
			Interlocked.Increment(ref this.cbetsSuccessful);
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "TB Success";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "CBet Success Continuation Bet Turn BetTurn Success";
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Turn Continuation Bet Success %";
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.CBetSuccess;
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
				return "Turn Continuation Bet Success %";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return string.Concat(new object[]
				{
					"P'cnt of time player made a succesful cbet on the turn:\r\nTotal Turn Cbets Examined: ",
					this.cbetsExamined,
					" Total Turn Cbets Successful: ",
					this.cbetsSuccessful
				});
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.cbetsExamined <= 0)
				{
					// With no bets examined yet, decimal.MinValue serves as the empty marker.
					return decimal.MinValue;
				}
				// For 6 successes in 10 bets, the result is 6 * 1.0 / 10 = 0.6.
				return (decimal)this.cbetsSuccessful * new decimal(10, 0, 0, false, 1) / (decimal)this.cbetsExamined;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.cbetsExamined;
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
			// Returns a fresh instance with zeroed counters.
			return new StatTurnCBetSuccess();
		}
	}
}
