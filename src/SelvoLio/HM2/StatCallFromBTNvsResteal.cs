/*
 * Measures how often a player on the button, having made a steal attempt, calls with their second
 * preflop action. ProcessPlayerHand counts qualifying hands and those where the second character
 * of PreflopActionsString is 'C', using Interlocked increments. Value divides the two counts.
 * StatCallFromCOvsResteal is the same stat for the cutoff.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime;

using System.ComponentModel;

namespace SelvoLio.HM2
{
	public class StatCallFromBTNvsResteal : StatBase
	{
		/// <summary>
		/// Number of button hands where a steal was possible and made and the player had at least
		/// two preflop actions.
		/// </summary>
		private int __denominatorCount;
		/// <summary>
		/// Subset of __denominatorCount where the second preflop action was 'C'.
		/// </summary>
		private int __case;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
            // The length check guarantees the index [1] below is valid. A hand with only one
            // preflop action is left out of both counts rather than counted as a non-call.
            if (playerhand.Position != PositionType.Button ||
           playerhand.PreflopActionsString.Length <= 1 ||
           playerhand.StealSituation != StealSituationType.StealPossibleAndMade)
                return;
            // From here on the hand is in the sample whatever its second action was.
            Interlocked.Increment(ref __denominatorCount );
            // Only a call as the second preflop action (the answer to the resteal) counts toward the numerator.
            if (playerhand.PreflopActionsString[1] != 'C') return;
            Interlocked.Increment(ref __case);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get { return @"IsoCA"; }
        }

       
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get { return @"Call Raise After Button Steal Raise %"; }
        }

		public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "How often player stole " + __denominatorCount.ToString() + "\r\n How often player call isolated " + __case.ToString(); } }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get
            {
                // decimal.MinValue signals no qualifying hands. For example, 2 calls in 8 button
                // steals give 0.25.
                return __denominatorCount > 0 ? (decimal)__case * (decimal)1.0 / (decimal)__denominatorCount : decimal.MinValue;
            }
        }

        /// <summary>
        /// Returns the qualifying hand count, boxed as an int.
        /// </summary>
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get { return __denominatorCount; }
           
        }

		public override StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatCategories.Steal; } }
		public override StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get { return @"IsoFold has turned into Call Raise After BTN Steal Raise% after v2.1.0. Please enter ready notes in your HUD layout!"; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
		{
			// Starts a new instance with both counters at zero.
			return new StatCallFromBTNvsResteal();
		}
	}
}
