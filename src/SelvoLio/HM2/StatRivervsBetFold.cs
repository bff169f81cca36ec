using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
	/// <summary>
	/// Counts every hand where the player faced a river bet, and the share of those hands that were
	/// folded.
	/// </summary>
	public class StatRivervsBetFold : StatBase
	{
        private int _denominatorProcessHand;
        private int _numeratorProcessHand;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // There is no stack-size filter here, unlike the raise counters, so all spots facing a
            // river bet are counted.
            if (!playerhand.RiverFacingBet)
            {
                return;
            }
            // Atomic so concurrent hand processing does not lose counts; increment order keeps
            // numerator at most denominator.
            Interlocked.Increment(ref _denominatorProcessHand);
            if (!playerhand.RiverFacingBetFold)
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
				return "RivvBFld"; // Short and unique header (should include position)
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "River Bet Fold"; // Words that the user may search on to find this stat
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Fold River vs. Bet"; // Intuitive stat name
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
				return "D7A"; // Provides a way for client to display stats in an inituitive order. Use Category + "." + secondary key
			}
		}
      
      public override string HeaderMouseOverText
      {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "F vs Bet";
			}
		}
      public override string MouseOverText
      {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Denominator then numerator, the raw sample behind the ratio.
				return "Rivercnt: " + _denominatorProcessHand.ToString() + " RiverFold: " + _numeratorProcessHand.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                // Gives decimal.MinValue when nothing was sampled. Example: 9 folds in 30 bets
                // gives 0.3.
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
			// Returns a new zeroed counter, not a copy.
			return new StatRivervsBetFold();
		}
	}
}
