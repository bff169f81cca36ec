/*
 * Measures how often the player's turn bet lands in a band sized against the pot after the flop.
 * ProcessPlayerHand counts every hand with a turn bet, and separately those whose bet is above 70%
 * and at most 85% of PotSizeAfterFlopInCents. Value divides the band count by the turn bet count,
 * and Denominator exposes that turn bet count so per-instance values can be aggregated. The
 * counters only grow through Interlocked, so hands may be fed from several threads.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Threading;
	using System.Windows.Forms;
	using LeakBuster2NL.Common;
	
	
	
	public class StatTurnBetSizeThreeQuartersPot : StatBase
	{
		/// <summary>
		/// Hands in which the player bet the turn. This is the divisor of Value, is returned by
		/// Denominator and is shown in MouseOverText.
		/// </summary>
		private int _turnBetCount;
		/// <summary>
		/// Always a subset of _turnBetCount, because it is only incremented after that counter.
		/// </summary>
		private int _threeQuartersPotBetCount;
		/// <summary>
		/// Processes the player hand.
		/// </summary>
		/// <param name="playerhand">The playerhand to process.</param>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Hands without a turn bet leave both counters untouched.
			if (!playerhand.BetTurn)
			{
				return;
			}
			Interlocked.Increment(ref this._turnBetCount);
			// The negated OR means 0.7 × pot < bet ≤ 0.85 × pot. With a 1000-cent pot, bets of 701
			// to 850 count, while 700 and 851 do not.
			if (!((playerhand.TurnBetAmountInCents <= playerhand.PotSizeAfterFlopInCents * 0.7) || (playerhand.TurnBetAmountInCents > playerhand.PotSizeAfterFlopInCents * 0.85)))
			{
				Interlocked.Increment(ref this._threeQuartersPotBetCount);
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
				return "Bet 3/4+";
			}
		}

		public override string SearchTerms
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return "3/4Bet";
			}
		}
		
		public override string UserStatname
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return "3/4+ Pot Turn Bet";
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
                // Reports the number of turn bets, the divisor, rather than the band count.
                return "3/4+ Pot Turn Bets when Turn Bet Possible = " + _turnBetCount;
            }
        }
		/// <remarks>Value is defined as Turn Bet 3/4 Pot divided by Turn Bet Possible.</remarks>
		public override object Value
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				// With no turn bets it returns decimal.MinValue instead of dividing by zero. For
				// example, 3 band bets out of 12 turn bets gives 0.25. The decimal cast keeps the
				// fraction that integer division would drop.
				return _turnBetCount > 0 ? (decimal)_threeQuartersPotBetCount * 1.0m / _turnBetCount : decimal.MinValue;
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
			// Returns a new instance with both counters at zero, not a copy of the current
			// tallies.
			return new StatTurnBetSizeThreeQuartersPot();
		}
	}
}
