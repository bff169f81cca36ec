/*
 * Computes the player's three-bet frequency against a first raiser, listed in CurrentPlayer, who
 * opened from middle position. Each processed hand can add at most one opportunity and one
 * three-bet, and the three-bet is counted only on top of an opportunity. The ratio is exposed
 * through Value, with the opportunity total as Denominator. Clone returns a new instance whose
 * counters start at zero.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
namespace SelvoLio.HM2
{
    public class StatThreeBetVsMPHero : StatBase
    {
        /// <summary>
        /// Hands meeting every condition in ProcessPlayerHand.
        /// </summary>
        private int threeBetOpps;

        /// <summary>
        /// Three-bets within those hands, so always no more than threeBetOpps.
        /// </summary>
        private int threeBetCount;

        /// <summary>
        /// The tests are joined with ||, so evaluation stops at the first failing one, and the
        /// CurrentPlayer lookup runs only when the first two tests pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The hero key is the first raiser's name and the poker site joined by "_", so a
            // name matching on another site does not count.
            if (!playerhand.CouldThreeBet || playerhand.FirstRaiserPositionType != (short)PositionType.MiddlePosition || !PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + "_" + playerhand.PokerSite))
            {
                return;
            }
            // Atomic increment, so parallel processing does not drop hands.
            Interlocked.Increment(ref this.threeBetOpps);
            // Opportunity already recorded; only the three-bet counter depends on DidThreeBet.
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
                return "3bvsMP";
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
                return " 3-bet percentage vs MP Hero ";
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
                return "3-bet created pot percentage when MP hero was first to raise";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The two counters are printed in the order three-bets, then opportunities.
                return "(Hero 3bets/Hero Had Chance to 3-bet VsMP): " + this.threeBetCount.ToString() + "/" + this.threeBetOpps.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: 1 three-bet in 4 chances gives 0.25. With no chances, decimal.MinValue
                // marks the value as undefined.
                return (this.threeBetOpps > 0) ? ((decimal)this.threeBetCount * 1.0m / (decimal)this.threeBetOpps) : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Opportunity total behind Value, boxed as an int.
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
            // Produces an instance with both counters at zero; this one's tallies stay here.
            return new StatThreeBetVsMPHero();
        }
    }
}
