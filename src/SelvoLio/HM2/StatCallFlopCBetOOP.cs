/*
 * Measures how often a player calls a flop continuation bet, restricted to hands where CheckFlop
 * is true. Apart from that filter it matches StatCallFlopCBet: Interlocked counters for faced bets
 * and calls, their ratio as Value, and the faced count as Denominator. Its sample and
 * StatCallFlopCBetIP's sample never overlap and together cover every faced flop continuation bet.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime;

using System.ComponentModel;

namespace SelvoLio.HM2
{
	public class StatCallFlopCBetOOP : StatBase
	{
		/// <summary>
		/// Number of hands that faced a flop continuation bet after the player checked the flop.
		/// </summary>
		private int __denominatorCount;
		/// <summary>
		/// Counts the calls among those hands, so it is bounded by __denominatorCount.
		/// </summary>
		private int __caseFoldVsIPBet;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Both conditions must hold. Hands with a faced bet but no check belong to the IP
			// stat.
			if (!playerhand.FacingFlopContinuationBet || !playerhand.CheckFlop)
				return;
			Interlocked.Increment(ref __denominatorCount);
			// A bet faced but not called counts only in the denominator.
			if (!playerhand.CalledFlopContinuationBet) return;
			Interlocked.Increment(ref __caseFoldVsIPBet);
		}

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get { return @"F%cbOOP"; }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get { return @"Call Flop CBetOOP %"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get { return @"Flop C-Bet% from OOP"; }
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

            get { return @"Flop C-Bet % from Out of Position"; }
        }

		public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "How often player faced a flop cbet " + __denominatorCount.ToString() + "\r\n How often player called a flop cbet " + __caseFoldVsIPBet.ToString(); } }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get
            {
                // An empty sample yields decimal.MinValue. For example, 1 call in 4 qualifying
                // hands gives 0.25.
                return __denominatorCount > 0 ? (decimal)__caseFoldVsIPBet * (decimal)1.0 / (decimal)__denominatorCount : decimal.MinValue;
            }
        }

        /// <summary>
        /// The number of qualifying hands, boxed as an int.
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
			// Produces a new, empty instance rather than copying counts.
			return new StatCallFlopCBetOOP();
		}
	}
}
