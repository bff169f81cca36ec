/*
 * Measures how often the player calls when facing a check-raise on the turn. ProcessPlayerHand
 * sorts each hand into at most one of three counters by the TurnFoldvsCheckRaise,
 * TurnCallvsCheckRaise and TurnRaisevsCheckRaise flags. Value is calls divided by the sum of all
 * three, and Denominator returns that sum. Value is computed as a double, with double.MinValue
 * when nothing was counted. The other stats here use decimal and decimal.MinValue.
 */
using SelvoLio.HM3;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace SelvoLio.HM2
{
	using LeakBuster2NL.Common;
	
	public class StatTurnCallCheckRaise : StatBase
	{
		/// <summary>
		/// Hands flagged as folding to a turn check-raise. These take priority over the other two
		/// flags.
		/// </summary>
		private int _foldCount;
		private int _callCount;
		/// <summary>
		/// Counted only when neither the fold flag nor the call flag is set.
		/// </summary>
		private int _raiseCount;
		/// <summary>
		/// Processes the player hand.
		/// </summary>
		/// <param name="playerhand">The playerhand to process.</param>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// The flags are tested in the order fold, call, raise, and each branch returns. A hand
			// with several flags set is counted once, by the first flag that matches.
			if (playerhand.TurnFoldvsCheckRaise)
			{
				Interlocked.Increment(ref this._foldCount);
				return;
			}
			// With no call flag, the hand goes to the raise counter if that flag is set. Otherwise
			// it is ignored.
			if (!playerhand.TurnCallvsCheckRaise)
			{
				if (playerhand.TurnRaisevsCheckRaise)
				{
					Interlocked.Increment(ref this._raiseCount);
				}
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
					return "Call Check-Raise";
				}
		}
		
		public override string SearchTerms
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return "Call CR,Call Check Raise, Call Check-Raise";
			}
		}
		
		public override string UserStatname
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return "Turn Calls vs Check Raise";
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
                return "% we call turn after check-raise";
            }
        }
        public override string MouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return "";
            }
        }
		/// <remarks>Value is defined as Call Check Raise divided by Turn Face Check Raise Possible.</remarks>
		public override object Value

		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				// The sum of the three counters is both the guard and the divisor. For example, 2
				// folds, 3 calls and 1 raise give 3 / 6 = 0.5. Dividing by 1D forces
				// floating-point division.
				return _foldCount + _callCount + _raiseCount > 0 ? _callCount / 1D / (_foldCount + _callCount + _raiseCount) : double.MinValue;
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
				// Each counter is read separately at call time, so the sum is not a single atomic
				// snapshot while other threads are still processing.
				return _foldCount + _callCount + _raiseCount;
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
			// Returns a new instance whose three counters start at zero.
			return new StatTurnCallCheckRaise();
		}
	}
}
