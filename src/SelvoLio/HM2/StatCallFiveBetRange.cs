/*
 * Accumulates preflop counts for a player across the hands passed to ProcessPlayerHand and
 * combines them into one chained percentage. Each call can add to several independent counter
 * groups, using Interlocked so that concurrent calls do not lose increments. Value multiplies
 * three ratios: five-bets called over five-bets faced, four-bets made over four-bet chances
 * against a three-bet, and preflop raises over unraised pots faced. Denominator returns the six
 * raw counters behind those ratios. Clone returns a fresh instance with every counter at zero.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime;

using System.ComponentModel;
using System;

namespace SelvoLio.HM2
{
	public class StatCallFiveBetRange: StatBase
	{
		private int __denominatorCount;
		/// <summary>
		/// Numerator of the first ratio in Value. It is only incremented right after
		/// __case5BetPlus, so it never exceeds that count.
		/// </summary>
		private int __caseCall5Bet;
		private int __case5BetPlus;
		private int __case4Bet;
		private int __unraisedHands;
		/// <summary>
		/// Only incremented inside the unraised-pot block, so it is always at most __unraisedHands,
		/// and any positive value implies __unraisedHands is at least 1.
		/// </summary>
		private int __case3BetVsOpenPlus;
		private int __case4BetPlus;
		/// <summary>
		/// Only incremented right after __case4BetPlus, so it stays at most that count.
		/// </summary>
		private int __case5Bet;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Unplayable hands leave every counter untouched, including the overall hand count.
			if (!playerhand.IsHandPlayable)
				return;
			Interlocked.Increment(ref __denominatorCount);

			// Counts every preflop raise, whatever the pot looked like before it.
			if (playerhand.DidPFR)
			{
				Interlocked.Increment(ref __case4Bet);
			}

			// Nesting the DidPFR check here confines the raise count to hands that began unraised
			// for this player. That makes the third ratio in Value a subset over its whole.
			if (playerhand.FacingUnraisedPotPreflop)
			{
				Interlocked.Increment(ref __unraisedHands);
				if (playerhand.DidPFR)
					Interlocked.Increment(ref __case3BetVsOpenPlus);
			}

			// A hand joins the four-bet sample only when the player faced a three-bet and could
			// still four-bet. Hands where no four-bet was possible do not dilute the ratio.
			if (playerhand.FacingPreflopThreeBet && playerhand.CouldFourBet)
			{
				Interlocked.Increment(ref __case4BetPlus);
				if (playerhand.DidFourBet)
					Interlocked.Increment(ref __case5Bet);
			}

			// This return only skips the five-bet counters, because the blocks above have already
			// run. One hand can therefore add to all three ratio groups.
			if (!playerhand.FacingPreflopFiveBet)
				return;
			Interlocked.Increment(ref __case5BetPlus);
			if (!playerhand.CalledPreflopFiveBet) return;
			Interlocked.Increment(ref __caseCall5Bet);
		}

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get { return @"BE5"; }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get { return @"Calls 5-bet vs. Fourbet"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get { return @"Facing 5-Bet + Ranges"; }
        }

		public override StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatCategories.vsFourBetPlus; } }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          
            get { return @"2*YZ"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get { return @"Call 5-Bet Vs. 4-Bettor %"; }
        }

		public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "How often player 5-Bet vs. first raise (3-Bet) " + __caseCall5Bet.ToString() + "\r\n How often player called 5-Bet " + __case5BetPlus.ToString() + "\r\n How often player faced a 4-Bet " + __case3BetVsOpenPlus.ToString() + "\r\n How often player faced a 5-Bet " + __unraisedHands.ToString(); } }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get
            {
                // The result is zero unless five-bets were faced and opens were made. For example,
                // 2 calls of 4 five-bets (0.5), 3 four-bets of 6 chances (0.5) and 10 raises in 40
                // unraised pots (0.25) give 0.5 × 0.5 × 0.25 = 0.0625.
                return __case5BetPlus > 0 && __case3BetVsOpenPlus > 0 ? ((decimal)__caseCall5Bet * (decimal)1.0 / (decimal)__case5BetPlus) * ((decimal)__case5Bet * (decimal)1.0 / (decimal)__case4BetPlus) * ((decimal)__case3BetVsOpenPlus * (decimal)1.0 / (decimal)__unraisedHands) : (decimal)0;
            }
        }

        /// <summary>
        /// The tuple lists the three numerators first and then their denominators in matching
        /// order: call five-bet, four-bet, raise, then five-bets faced, four-bet chances, unraised
        /// pots.
        /// </summary>
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get { return new Tuple<decimal, decimal, decimal, decimal, decimal, decimal>((decimal)__caseCall5Bet * (decimal)1.0, (decimal)__case5Bet * (decimal)1.0, (decimal)__case3BetVsOpenPlus * (decimal)1.0, (decimal)__case5BetPlus * (decimal)1.0, (decimal)__case4BetPlus * (decimal)1.0, (decimal)__unraisedHands * (decimal)1.0); }
           
        }

		public override StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// Returns a new instance with zeroed counters rather than a copy of the collected
			// counts.
			return new StatCallFiveBetRange();
		}
	}
}
