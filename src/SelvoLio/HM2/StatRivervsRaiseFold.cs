using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
	/// <summary>
	/// Counts hands where the player faced a river raise and the share that folded; this pairs with
	/// the call counter over the same denominator.
	/// </summary>
	public class StatRivervsRaiseFold : StatBase
	{
        private int _denominatorProcessHand;
        private int _numeratorProcessHand;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // This is the same entry test as the call counter, so both counters share one sample.
            if (!playerhand.RiverFacingRaise)
            {
                return;
            }
            // Atomic increment before the fold test, so every spot facing a raise counts once.
            Interlocked.Increment(ref _denominatorProcessHand);
            if (!playerhand.RiverFacingRaiseFold)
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
				return "RivRsFold"; // Short and unique header (should include position)
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]

			get
			{
				return "River Fold Raise"; // Words that the user may search on to find this stat
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]

			get
			{
				return "Fold River vs. Raise"; // Intuitive stat name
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
				return "DDA"; // Provides a way for client to display stats in an inituitive order. Use Category + "." + secondary key
			}
		}
      
      public override string HeaderMouseOverText
      {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "F vs Raise";
			}
		}
      public override string MouseOverText
      {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Shows the raw denominator and fold count alongside the ratio.
				return "Rivercnt: " + _denominatorProcessHand.ToString() + " RiverFolds: " + _numeratorProcessHand.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                // Gives decimal.MinValue with no sample. Example: 3 folds in 12 raises gives 0.25.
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
			// Returns a new, zeroed instance rather than a copy.
			return new StatRivervsRaiseFold();
		}
	}
}
