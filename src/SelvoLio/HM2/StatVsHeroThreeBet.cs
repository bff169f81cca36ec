/*
 * Computes how often a player three-bets when the first raiser is someone in the current player
 * set, as a ratio of three-bets to chances. Each hand is passed to ProcessPlayerHand, which
 * filters it and bumps two shared counters with atomic increments. Value, Denominator and
 * MouseOverText read those counters later, so they reflect every hand processed so far. Clone
 * hands back a fresh, zeroed instance rather than a copy of the counts.
 */
using SelvoLio.HM3;
using System;
using System.Linq;
namespace SelvoLio.HM2
{
    public class StatVsHeroThreeBet: StatBase
    {
        /// <summary>
        /// Denominator of the stat: hands that passed the three-bet and current-player filter.
        /// </summary>
        private int threeBetOpportunities;
        /// <summary>
        /// Numerator; it is only incremented after the opportunity counter for the same hand, so it
        /// can never exceed threeBetOpportunities.
        /// </summary>
        private int threeBetCount;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only hands where this player could three-bet and the first raiser, keyed as name
            // "_" site, is in the current player set count as opportunities; all other hands
            // leave both counters untouched.
            if (!playerhand.CouldThreeBet || !PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + "_" + playerhand.PokerSite.ToString())) return;
            // Interlocked keeps the increment atomic if several threads feed hands into the same
            // instance, so no counts are lost.
            System.Threading.Interlocked.Increment(ref this.threeBetOpportunities);
            // DidThreeBet is checked only after the chance is counted, so a hand where the player
            // could but did not three-bet still raises the denominator.
            if (!playerhand.DidThreeBet) return;
            System.Threading.Interlocked.Increment(ref this.threeBetCount);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "vs Hero 3Bet %"; }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "vs hero 3bet"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "HandsVsHero"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.vsHero; }
        }



        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "xx^^yy^^zz^^5^^0"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "3Bet% against specific hero. Hero hands are what your opponent was facing a 3Bet with when they were the aggressor."; }
        }

        public override string MouseOverText
        {
            // Builds the text from the live counters each time it is read, so it changes as more
            // hands are processed.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "3Bet% against specific hero. Hero hands are what your opponent was facing a 3Bet with when they were the aggressor. You have seen this player face a 3Bet " + threeBetOpportunities.ToString() + " times and he has 3Bet " + threeBetCount.ToString(); }
        }

        public override object Value
        {
            // Example: 3 three-bets out of 12 chances gives 3 * 1.0m / 12 = 0.25m. With no chances
            // the division is skipped and decimal.MinValue is returned as a no-data marker.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return threeBetOpportunities > 0 ? (decimal)threeBetCount * 1.0m / threeBetOpportunities : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Raw chance count, exposed so callers can weigh the percentage by sample size under
            // the Average aggregator.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return threeBetOpportunities; }
        }

        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Object Clone()
        {
            // Returns a new instance with both counters at zero; the counts of this instance are
            // not carried over.
            return new StatVsHeroThreeBet();
        }

    }
}
