/*
 * Counts three-bet chances and three-bets by the player when a first raiser found in CurrentPlayer
 * opened from the small blind, and reports the ratio as a percentage. Besides the position and key
 * tests, it also skips hands flagged NoFlopFirstRaisePossibleDueToStackSizes, a filter the other
 * positional variants here do not apply. ProcessPlayerHand updates the counters, and the
 * properties report them. Clone starts an empty tally.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
namespace SelvoLio.HM2
{
    public class StatThreeBetVsSBHero : StatBase
    {
        /// <summary>
        /// Hands that qualified in ProcessPlayerHand; used as the divisor.
        /// </summary>
        private int threeBetOpps;

        /// <summary>
        /// Qualified hands in which the player three-bet; bounded by threeBetOpps.
        /// </summary>
        private int threeBetCount;

        /// <summary>
        /// Skipped hands: no three-bet chance, the stack-size flag set, key not found, or a first
        /// raiser outside the small blind. The key lookup runs before the position test, so it
        /// happens even for non-small-blind raisers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The site is turned into a string explicitly to build the name-and-site key. The key
            // uses the same "_"-joined shape as in the other variants.
            if (!playerhand.CouldThreeBet || playerhand.NoFlopFirstRaisePossibleDueToStackSizes || (!PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + "_" + playerhand.PokerSite.ToString()) || playerhand.FirstRaiserPositionType != (short)PositionType.SmallBlind))
            {
                return;
            }
            // Interlocked makes the increment atomic across concurrent calls.
            Interlocked.Increment(ref this.threeBetOpps);
            // An opportunity without a three-bet ends here, leaving threeBetCount unchanged.
            if (!playerhand.DidThreeBet)
            {
                return;
            }
            Interlocked.Increment(ref this.threeBetCount);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "3bvsSB";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "3b";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return " 3-bet percentage vs SB Hero ";
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsHero;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "0";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "3-bet created pot percentage when small blind hero was first to raise";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The two counters are printed in the order three-bets, then opportunities.
                return "(Hero 3bets/Hero Had Chance to 3-bet VsSB): " + this.threeBetCount.ToString() + "/" + this.threeBetOpps.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: 6 three-bets in 24 chances gives 0.25. No chances returns the
                // decimal.MinValue sentinel.
                return (this.threeBetOpps > 0) ? ((decimal)this.threeBetCount * 1.0m / (decimal)this.threeBetOpps) : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Opportunity count, boxed as an int.
                return this.threeBetOpps;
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
                return StatDataTypes.Percentage;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // A fresh instance with zeroed counters; no counts are copied.
            return new StatThreeBetVsSBHero();
        }
    }
}
