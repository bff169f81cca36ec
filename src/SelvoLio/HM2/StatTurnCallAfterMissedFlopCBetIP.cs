/*
 * Measures how often the player calls a turn bet after checking the flop when a flop continuation
 * bet was possible. A hand qualifies only if FlopContinuationBetPossible and CheckFlop are set,
 * FlopActionsString holds exactly one action character, and TurnFacingBet is set. Among qualifying
 * hands, the response is read from the prefix of TurnActionsString. Fold, call and raise prefixes
 * add to the facing count, and the call prefix alone adds to the call count. Value is calls over
 * the facing count, and Denominator exposes the facing count.
 */
using SelvoLio.HM3;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace SelvoLio.HM2
{
	using LeakBuster2NL.Common;
	
	public class StatTurnCallAfterMissedFlopCBetIP : StatBase
	{
		/// <summary>
		/// Qualifying hands whose turn action string starts with the fold, call or raise prefix
		/// from Constants.
		/// </summary>
		private int _facingBetCount;
		/// <summary>
		/// Qualifying hands whose turn action starts with the call prefix. Because that prefix is
		/// also one of the three counted in _facingBetCount, every call is in the divisor and Value
		/// stays at or below 1.
		/// </summary>
		private int _callCount;
		/// <summary>
		/// Processes the player hand.
		/// </summary>
		/// <param name="playerhand">The playerhand to process.</param>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// A flop action string of length 1 means the player took a single flop action, the
			// check. A check followed by anything else on the flop excludes the hand.
			if (!playerhand.FlopContinuationBetPossible || !playerhand.CheckFlop || playerhand.FlopActionsString.Length != 1 || !playerhand.TurnFacingBet)
			{
				return;
			}
			// If the turn string starts with none of the three prefixes, neither counter changes,
			// even though the hand passed the guard above.
			if (playerhand.TurnActionsString.StartsWith(Constants.TurnFacingBetFoldActionPrefix) || playerhand.TurnActionsString.StartsWith(Constants.TurnFacingBetCallActionPrefix) || playerhand.TurnActionsString.StartsWith(Constants.TurnFacingBetRaiseActionPrefix))
			{
				Interlocked.Increment(ref this._facingBetCount);
			}
			// The call test repeats one of the three prefix checks above, so a call always
			// increments both counters.
			if (!playerhand.TurnActionsString.StartsWith(Constants.TurnFacingBetCallActionPrefix))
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
					return "CallAftMissedFlopCB(IP)";
				}
		}
		
		public override string SearchTerms
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return "SecondBarrel";
			}
		}
		
		public override string UserStatname
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return "Turn Calls Facing CBet after Missing Flop CBet IP";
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
                return "Count";
            }
        }
        public override string HeaderMouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return "% we call turn after missed flop cbet in position";
            }
        }
        public override string MouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // No tooltip detail is provided for this stat.
                return "";
            }
        }
		/// <remarks>Value is defined as cbet missed and call divided by the number of times facing the turn bet.</remarks>
		public override object Value

		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				// Returns decimal.MinValue when no qualifying bet was faced. For example, 2 calls,
				// 1 fold and 1 raise give 2 / 4 = 0.5.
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
			// Returns a fresh instance with zero counts.
			return new StatTurnCallAfterMissedFlopCBetIP();
		}
	}
}
