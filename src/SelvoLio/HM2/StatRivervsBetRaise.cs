using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
	/// <summary>
	/// Counts hands facing a river bet and the share that raised it, with no position or stack-size
	/// filter.
	/// </summary>
	public class StatRivervsBetRaise : StatBase
	{
        private int _denominatorProcessHand;
        private int _numeratorProcessHand;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Unlike the in-position raise counter, this keeps hands where the player checked
            // first and where stacks rule out a raise, so its sample is wider.
            if (!playerhand.RiverFacingBet)
            {
                return;
            }
            // Atomic increment before the raise test so every spot counts once in the denominator.
            Interlocked.Increment(ref _denominatorProcessHand);
            if (!playerhand.RiverFacingBetRaise)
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
				return "RvsBRsd"; // Short and unique header (should include position)
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "River Raise vs Bet"; // Words that the user may search on to find this stat
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]

			get
			{
				return "Raise River vs. Bet"; // Intuitive stat name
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
				return "D8A"; // Provides a way for client to display stats in an inituitive order. Use Category + "." + secondary key
			}
		}
      
      public override string HeaderMouseOverText
      {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Rsd% vsBet";
			}
		}
      public override string MouseOverText
      {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Shows the raw sample size and raise count behind the ratio.
				return "Rivercnt: " + _denominatorProcessHand.ToString() + " RiverRsd: " + _numeratorProcessHand.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                // Gives decimal.MinValue for an empty sample. Example: 4 raises in 50 bets gives
                // 0.08.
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
			// A new counter with zero tallies, not a copy.
			return new StatRivervsBetRaise();
		}
	}
}
