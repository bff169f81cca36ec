/*
 * Measures how often the player calls a turn bet. A hand counts as facing a bet when TurnFacingBet
 * is set and CheckTurn is not. Of those hands, the ones with TurnFacingBetCall set are counted as
 * calls. Value is calls over bets faced, Denominator returns bets faced, and MouseOverText reports
 * both counts. Counters change only through Interlocked.Increment.
 */
using SelvoLio.HM3;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace SelvoLio.HM2
{
	using LeakBuster2NL.Common;
	
	public class StatTurnCallInPosition : StatBase
	{
		/// <summary>
		/// Hands where a turn bet was faced without the player having checked the turn. This is the
		/// divisor of Value and is returned by Denominator.
		/// </summary>
		private int _facingBetCount;
		/// <summary>
		/// Incremented only after _facingBetCount, so it never exceeds it.
		/// </summary>
		private int _callCount;
		/// <summary>
		/// Processes the player hand.
		/// </summary>
		/// <param name="playerhand">The playerhand to process.</param>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Hands in which the player checked the turn are excluded even if they later faced a
			// bet, so check-calls are not part of this stat.
			if (playerhand.CheckTurn || !playerhand.TurnFacingBet)
			{
				return;
			}
			Interlocked.Increment(ref this._facingBetCount);
			// Any response other than a call leaves only the facing count raised.
			if (!playerhand.TurnFacingBetCall)
			{
				return;
			}
			Interlocked.Increment(ref this._callCount);
		}
		/// <summary>
		/// The header for this stat
		/// </summary>
		public override string Header
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
				get
				{
					return "TCall IP";
				}
		}
		
		public override string SearchTerms
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return "Call IP, Call In Position";
			}
		}
		
		public override string UserStatname
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return "Turn Calls when In Position and Facing Bet";
			}
		}
		
		public override StatCategories Category
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.Turn;
			}
		}
        public override string NumericalSortKey1
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return "Turn Call Percentage";
            }
        }
        public override string HeaderMouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return "TURN Called Bet or Raise when In Position";
            }
        }
        public override string MouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // Unlike the bet-size stats, the tooltip shows both the divisor and the call
                // count.
                return "Turn Bets Faced when not Checking Turn = " + _facingBetCount + ". Turn Calls = " + _callCount;
            }
        }
		/// <remarks>Value is defined as Turn Calls IP divided by Turn Bets Faced when not Checking Turn.</remarks>
		public override object Value

		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				// Returns decimal.MinValue when no bet was faced. For example, 7 calls out of 10
				// bets faced gives 0.7.
				return _facingBetCount > 0 ? (decimal)_callCount * 1.0m / _facingBetCount : decimal.MinValue;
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
				return _facingBetCount;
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
			return new StatTurnCallInPosition();
		}
	}
}
