/*
 * Measures how often a player who did not check the river raises when facing a river bet.
 * ProcessPlayerHand narrows each hand to that spot and atomically increments a denominator and a
 * numerator. Value turns the two counts into a decimal fraction, MouseOverText shows both raw
 * counts, and Clone starts an empty instance.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
	public class StatRiverRaiseInPosition : StatBase
	{
        private int _denominatorProcessHand;
        private int _numeratorProcessHand;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands where the player checked the river are left out, as are hands with no river
            // bet to face and hands where stacks rule out a first raise.
            if (playerhand.CheckRiver || !playerhand.RiverFacingBet || playerhand.NoRiverFirstRaisePossibleDueToStackSizes)
            {
                return;
            }
            // Interlocked keeps the increment atomic if ProcessPlayerHand runs on several threads
            // against the same instance.
            Interlocked.Increment(ref _denominatorProcessHand);
            // This uses the same raise flag as StatRivervsBetRaise, but the narrower sample above
            // makes the two ratios differ.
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
				return "IPRivRsd"; // Short and unique header (should include position)
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "River Raised"; // Words that the user may search on to find this stat
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "River Raise (IP)"; // Intuitive stat name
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
				return "D3A"; // Provides a way for client to display stats in an inituitive order. Use Category + "." + secondary key
			}
		}
      
      public override string HeaderMouseOverText
      {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Raise% IP";
			}
		}
      public override string MouseOverText
      {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Shows the sample and raise counts, for example "Rivercnt: 20 RiverRcnt: 5" when
				// Value is 0.25.
				return "Rivercnt: " + _denominatorProcessHand.ToString() + " RiverRcnt: " + _numeratorProcessHand.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                // Multiplying by 1.0m keeps the division in decimal, so 5 raises over 20 gives
                // 0.25. Zero qualifying hands returns decimal.MinValue instead of dividing by
                // zero.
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
			// Clone returns a new instance with zero counts and does not copy the accumulated
			// totals.
			return new StatRiverRaiseInPosition();
		}
	}
}
