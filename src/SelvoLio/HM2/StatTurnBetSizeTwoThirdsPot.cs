/*
 * Measures how often the player's turn bet falls in a band sized against the pot after the flop.
 * ProcessPlayerHand counts every hand with a turn bet, and separately those whose bet is above 60%
 * and at most 70% of PotSizeAfterFlopInCents. Value divides the band count by the turn bet count,
 * and Denominator exposes the turn bet count so per-instance values can be aggregated. A bet of
 * exactly 70% of the pot falls in this band and not in the band of
 * StatTurnBetSizeThreeQuartersPot, which starts just above 70%. Counters change only through
 * Interlocked.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Threading;
	using System.Windows.Forms;
	using LeakBuster2NL.Common;
	using SelvoLio;
	
	
	
	public class StatTurnBetSizeTwoThirdsPot : StatBase
	{
		/// <summary>
		/// Hands with a turn bet. This is the divisor of Value, is returned by Denominator and is
		/// shown in MouseOverText.
		/// </summary>
		private int _turnBetCount;
		/// <summary>
		/// Incremented only after _turnBetCount, so it never exceeds it.
		/// </summary>
		private int _twoThirdsPotBetCount;
		/// <summary>
		/// Processes the player hand.
		/// </summary>
		/// <param name="playerhand">The playerhand to process.</param>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Hands without a turn bet are ignored entirely.
			if (!playerhand.BetTurn)
			{
				return;
			}
			Interlocked.Increment(ref this._turnBetCount);
			// The negated OR means 0.6 × pot < bet ≤ 0.7 × pot. With a 1000-cent pot, bets of 601
			// to 700 count, while 600 and 701 do not.
			if (!((playerhand.TurnBetAmountInCents <= playerhand.PotSizeAfterFlopInCents * 0.6) || (playerhand.TurnBetAmountInCents > playerhand.PotSizeAfterFlopInCents * 0.7)))
			{
				Interlocked.Increment(ref this._twoThirdsPotBetCount);
			}
		}

		/// <summary>
		/// The header for this stat
		/// </summary>
		public override string Header
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return "Bet 2/3+";
			}
		}
		
		public override string SearchTerms
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return "2/3Bet";
			}
		}
		
		public override string UserStatname
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return "2/3+ Pot Turn Bet";
			}
		}
		
		public override StatCategories Category
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.BetSize;
			}
		}
        public override string NumericalSortKey1
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return "Turn Bet Percent";
            }
        }
        public override string HeaderMouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return "Turn Bet Pot%";
            }
        }
        public override string MouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // Reports the divisor, the turn bet count, not the band count.
                return "2/3+ Pot Turn Bets when Turn Bet Possible = " + _turnBetCount;
            }
        }
		/// <remarks>Value is defined as Turn Bet 2/3 Pot divided by Turn Bet Possible.</remarks>
		public override object Value
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				// Returns decimal.MinValue when no turn bet was seen, avoiding a division by zero.
				// For example, 5 band bets out of 20 turn bets gives 0.25.
				return _turnBetCount > 0 ? (decimal)_twoThirdsPotBetCount * 1.0m / _turnBetCount : decimal.MinValue;
			}
		}
		/// <summary>
		/// Gets the denominator, required for proper aggregation of values. Derived classes must implement this.
		/// </summary>
		public override object Denominator

		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return _turnBetCount;
			}
		}

		public override StatAggregators Aggregator
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return StatAggregators.Average;
			}
		}
		
		public override StatDataTypes DataType
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return StatDataTypes.Percentage;
			}
		}
		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>A clone of this instance</returns>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// Returns a new instance with zeroed counters; the tallies are not carried over.
			return new StatTurnBetSizeTwoThirdsPot();
		}
	}
}
