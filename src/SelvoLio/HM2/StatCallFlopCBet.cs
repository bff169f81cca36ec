/*
 * Measures how often a player calls a flop continuation bet. ProcessPlayerHand counts each hand
 * where one was faced and, among those, each call, using Interlocked increments. Value divides the
 * two counts, and Denominator reports the sample size. StatCallFlopCBetIP and StatCallFlopCBetOOP
 * apply the same test but split this sample on CheckFlop.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime;

using System.ComponentModel;

namespace SelvoLio.HM2
{
	public class StatCallFlopCBet : StatBase
	{
		/// <summary>
		/// Sample size: the number of hands where the player faced a flop continuation bet.
		/// </summary>
		private int __denominatorCount;
		/// <summary>
		/// Despite its name, this field counts calls of the continuation bet, not folds. It only
		/// rises after __denominatorCount does, so it never exceeds it.
		/// </summary>
		private int __caseFoldVsIPBet;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Hands without a flop continuation bet to face are outside the sample and change
			// nothing.
			if (!playerhand.FacingFlopContinuationBet)
				return;
			Interlocked.Increment(ref __denominatorCount);
			// A faced bet that was not called still counts in the denominator. This is what lowers
			// the percentage.
			if (!playerhand.CalledFlopContinuationBet) return;
			Interlocked.Increment(ref __caseFoldVsIPBet);
		}

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get { return @"F%cb"; }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get { return @"Call Flop CBet %"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get { return @"Flop C-Bet%"; }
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

            get { return @"Flop C-Bet %"; }
        }

		public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "How often player faced a flop cbet " + __denominatorCount.ToString() + "\r\n How often player called a flop cbet " + __caseFoldVsIPBet.ToString(); } }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get
            {
                // Returns decimal.MinValue when no sample exists, rather than zero or a division
                // by zero. For example, 3 calls in 12 faced bets give 0.25.
                return __denominatorCount > 0 ? (decimal)__caseFoldVsIPBet * (decimal)1.0 / (decimal)__denominatorCount : decimal.MinValue;
            }
        }

        /// <summary>
        /// Returns the raw hand count, boxed as an int.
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
			// A fresh instance starts with both counters at zero.
			return new StatCallFlopCBet();
		}
	}
}
