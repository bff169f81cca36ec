/*
 * Measures how often a player calls a flop continuation bet, restricted to hands where the player
 * did not check the flop. The counting, Value and Denominator work exactly as in StatCallFlopCBet.
 * The filter here is the exact complement of StatCallFlopCBetOOP's, so for the same hands the two
 * samples add up to StatCallFlopCBet's sample.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime;

using System.ComponentModel;

namespace SelvoLio.HM2
{
	public class StatCallFlopCBetIP : StatBase
	{
		/// <summary>
		/// Number of hands that faced a flop continuation bet without the player checking the flop.
		/// </summary>
		private int __denominatorCount;
		/// <summary>
		/// Counts calls among those hands; it can never exceed __denominatorCount.
		/// </summary>
		private int __caseFoldVsIPBet;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Hands where CheckFlop is true go to the OOP stat instead. Dropping this second
			// condition would turn this into the unsplit flop stat.
			if (!playerhand.FacingFlopContinuationBet || playerhand.CheckFlop)
				return;
			Interlocked.Increment(ref __denominatorCount);
			// Non-calls stay in the denominator only.
			if (!playerhand.CalledFlopContinuationBet) return;
			Interlocked.Increment(ref __caseFoldVsIPBet);
		}

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get { return @"F%cbIP"; }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get { return @"Call Flop CBetIP %"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get { return @"Flop C-Bet% from IP"; }
        }

		public override StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatCategories.vsContinuationBet; } }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          
            get { return @"7"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get { return @"Flop C-Bet % from In Position"; }
        }

		public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "How often player faced a flop cbet " + __denominatorCount.ToString() + "\r\n How often player called a flop cbet " + __caseFoldVsIPBet.ToString(); } }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get
            {
                // decimal.MinValue marks an empty sample. For example, 4 calls in 5 qualifying
                // hands give 0.8.
                return __denominatorCount > 0 ? (decimal)__caseFoldVsIPBet * (decimal)1.0 / (decimal)__denominatorCount : decimal.MinValue;
            }
        }

        /// <summary>
        /// The sample size, boxed as an int.
        /// </summary>
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get { return __denominatorCount; }
           
        }

		public override StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// The new instance starts with zero counts and keeps none of this one's data.
			return new StatCallFlopCBetIP();
		}
	}
}
