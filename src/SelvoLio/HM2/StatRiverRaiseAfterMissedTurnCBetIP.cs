using SelvoLio.HM3;
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
	/// <summary>
	/// Counts river spots where the turn c-bet was possible but the player only checked the turn,
	/// then faced a river bet with a raise still possible; the numerator is those river lines
	/// starting with the postflop raise code.
	/// </summary>
	public class StatRiverRaiseAfterMissedTurnCBetIP : StatBase
	{
        private int _denominatorProcessHand;
        private int _numeratorProcessHand;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Turn actions must be exactly one character long, so a check followed by any later
            // turn action drops the hand before it is counted.
            if (!playerhand.TurnContinuationBetPossible || !playerhand.CheckTurn || playerhand.TurnActionsString.Length != 1 || !playerhand.RiverFacingBet 
                || playerhand.NoRiverFirstRaisePossibleDueToStackSizes)
            {
                return;
            }
            // Interlocked is used because hands may be processed on several threads; the
            // denominator is bumped before the numerator test, so numerator never exceeds
            // denominator.
            Interlocked.Increment(ref _denominatorProcessHand);
            // Only a raise as the player's first river action counts; a call followed by a later
            // raise does not.
            if (!playerhand.RiverActionsString.StartsWith(HandActions.POSTFLOP_RAISE))
            {
                return;
            }
            Interlocked.Increment(ref _numeratorProcessHand);
        }
		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "RTCBetIP"; // Short and unique header (should include position)
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "RTContBet IP River Raise"; // Words that the user may search on to find this stat
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "River Raise vs. Missed Turn C-Bet IP"; // Intuitive stat name
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.General; // Just include the most applicable one
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "A9"; // Provides a way for client to display stats in an inituitive order. Use Category + "." + secondary key
			}
		}
      
      public override string HeaderMouseOverText
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
            return "Raises vs. TCB Flop";
         }
      }
      public override string MouseOverText
      {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "";
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                // With no qualifying hands this returns decimal.MinValue instead of dividing by
                // zero. Example: 3 raises out of 12 spots gives 0.25, a fraction that the
                // Percentage data type displays.
                return _denominatorProcessHand > 0 ? ((decimal)_numeratorProcessHand * 1.0m / _denominatorProcessHand) : decimal.MinValue; // Raw Value, not percentage
            }
		}
      
      public override object Denominator
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
            return _denominatorProcessHand; 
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
				return StatDataTypes.Percentage; // most are percentages with a few raw numbers
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// Clone returns a new instance with zeroed counters rather than copying the tallies.
			return new StatRiverRaiseAfterMissedTurnCBetIP();
		}
	}
}
