/*
 * Tracks how often a player re-raises after a river check-raise. Each ProcessPlayerHand call
 * filters the hand and atomically increments the denominator and, if it qualifies, the numerator.
 * Value and Denominator read those counts back as a ratio and a sample size. The other properties
 * are fixed display strings and enums, and Clone hands out an empty instance of the same stat.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
	public class StatRiverRaiseCheckRaise : StatBase
	{
        private int _numeratorProcessHand;
        private int _x2ProcessHand;
        private int _x3ProcessHand;
        private int _denominatorProcessHand;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand enters the sample only if three things hold: the player faced a river raise,
            // a river check-raise took place, and stacks leave room for a second raise. If any of
            // them fails, both counters stay untouched.
            if (!playerhand.RiverFacingRaise|| !playerhand.RiverCheckRaiseOccured || playerhand.NoRiverSecondRaisePossibleDueToStackSizes)
            {
                return;
            }

            // The denominator is incremented before the numerator test, so every numerator
            // increment is matched by a denominator increment and the ratio stays within 0 to 1.
            Interlocked.Increment(ref _denominatorProcessHand);

            // Of the qualifying spots, only those flagged as a raise against the check-raise count
            // toward the numerator.
            if (!playerhand.RiverRaisevsCheckRaise)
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
				return "RvsXRaise"; // Short and unique header (should include position)
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Raise vs Check Raise"; // Words that the user may search on to find this stat
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]

			get
			{
				return "River Raise vs. Check-Raise"; // Intuitive stat name
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.River; // Just include the most applicable one
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "D5A"; // Provides a way for client to display stats in an inituitive order. Use Category + "." + secondary key
			}
		}
      
      public override string HeaderMouseOverText
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
            return "R vs X";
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
                // The division is done in double to keep the fraction, so 3 re-raises over 12
                // spots gives 0.25. With no qualifying hands it returns double.MinValue instead of
                // dividing by zero, which sets an empty stat apart from a real 0.
                return _denominatorProcessHand > 0 ? (((double)_numeratorProcessHand) / _denominatorProcessHand) : (double.MinValue); // Raw Value, not percentage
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
			// Clone builds a fresh instance with both counters at zero rather than copying the
			// current counts.
			return new StatRiverRaiseCheckRaise();
		}
	}
}
