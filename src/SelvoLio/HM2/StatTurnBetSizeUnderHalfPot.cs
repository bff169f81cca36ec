/*
 * Measures how often the player's turn bet is smaller than 45% of the pot after the flop.
 * ProcessPlayerHand counts every hand with a turn bet, then counts it again as small only if the
 * bet is strictly below 0.45 × PotSizeAfterFlopInCents. Value is the small-bet count divided by
 * the turn bet count, and Denominator supplies the turn bet count for aggregation. The counters
 * are incremented with Interlocked, so concurrent processing does not lose counts.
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
	
	
	
	public class StatTurnBetSizeUnderHalfPot : StatBase
	{
		/// <summary>
		/// Hands with a turn bet. This is the divisor of Value and of Denominator, and it is shown
		/// in MouseOverText.
		/// </summary>
		private int _turnBetCount;
		/// <summary>
		/// Incremented only after _turnBetCount, so it never exceeds it.
		/// </summary>
		private int _underHalfPotBetCount;
		/// <summary>
		/// Processes the player hand.
		/// </summary>
		/// <param name="playerhand">The playerhand to process.</param>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Hands without a turn bet leave both counters unchanged.
			if (!playerhand.BetTurn)
			{
				return;
			}
			Interlocked.Increment(ref this._turnBetCount);
			// The cut-off is 45%, not 50%. With a 1000-cent pot, a bet of 449 counts as small,
			// while 450 and anything above it return here.
			if (playerhand.TurnBetAmountInCents >= playerhand.PotSizeAfterFlopInCents * 0.45)
			{
				return;
			}
			Interlocked.Increment(ref this._underHalfPotBetCount);
		}
		
		/// <summary>
		/// The header for this stat
		/// </summary>
		public override string Header
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return "Bet <1/2";
			}
		}
		
		public override string SearchTerms
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return "SmallBet";
			}
		}
		
		public override string UserStatname
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return "Less than 1/2 Pot Turn Bet";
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
                // Shows the divisor, the turn bet count, rather than the small-bet count.
                return "<1/2 Pot Turn Bets when Turn Bet Possible = " + _turnBetCount;
            }
        }
		/// <remarks>Value is defined as Turn Bet Under 1/2 Pot divided by Turn Bet Possible.</remarks>
		public override object Value
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				// Returns decimal.MinValue when no turn bet was seen. Otherwise, for example, 4
				// small bets out of 10 turn bets gives 0.4.
				return _turnBetCount > 0 ? (decimal)_underHalfPotBetCount * 1.0m / _turnBetCount : decimal.MinValue;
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
			// Returns a fresh instance with both counters at zero.
			return new StatTurnBetSizeUnderHalfPot();
		}
	}
}
