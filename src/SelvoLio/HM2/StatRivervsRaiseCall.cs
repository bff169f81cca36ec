using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
	/// <summary>
	/// Counts hands where the player faced a river raise and the share that called it.
	/// </summary>
	public class StatRivervsRaiseCall : StatBase
	{
        private int _denominatorProcessHand;
        private int _numeratorProcessHand;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Any river raise qualifies here; the check-raise and stack-size filters of the
            // re-raise counter are not applied.
            if (!playerhand.RiverFacingRaise)
            {
                return;
            }
            // Atomic, and done before the call test so that numerator never exceeds denominator.
            Interlocked.Increment(ref _denominatorProcessHand);
            if (!playerhand.RiverFacingRaiseCall)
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
				return "RivRsCll"; // Short and unique header (should include position)
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]

			get
			{
				return "River Call Raise"; // Words that the user may search on to find this stat
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Call River vs. Raise"; // Intuitive stat name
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
				return "DAA"; // Provides a way for client to display stats in an inituitive order. Use Category + "." + secondary key
			}
		}
      
      public override string HeaderMouseOverText
      {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "C vs Raise";
			}
		}
      public override string MouseOverText
      {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The denominator and the call count, so the size of the sample behind the ratio
				// can be seen.
				return "Rivercnt: " + _denominatorProcessHand.ToString() + " RiverCalls: " + _numeratorProcessHand.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                // Gives decimal.MinValue when the sample is empty. Example: 6 calls in 10 raises
                // gives 0.6.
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
			// Clone hands back an empty counter; accumulated counts are not carried over.
			return new StatRivervsRaiseCall();
		}
	}
}
