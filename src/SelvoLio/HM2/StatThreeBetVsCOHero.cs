/*
 * Counts the player's three-bet chances and three-bets against a first raiser listed in
 * CurrentPlayer who opened from the cutoff, reporting their ratio as a percentage. Unlike the
 * other positional variants, a hand only counts when the amount needed to call, plus one big
 * blind, stays below the player's stack. ProcessPlayerHand writes the two counters, and the
 * read-only properties report them. Clone starts a new, empty tally.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
namespace SelvoLio.HM2
{
    public class StatThreeBetVsCOHero : StatBase
    {
        /// <summary>
        /// Number of qualifying hands; Value divides by it.
        /// </summary>
        private int threeBetOpps;

        /// <summary>
        /// Qualifying hands in which the player three-bet; always at most threeBetOpps.
        /// </summary>
        private int threeBetCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A local, so the check below sees only this hand's call amount.
            long dblPreflopCallAmountInCents = playerhand.PreflopCallAmountInCents;
            // Any hand that passes the check below has CouldThreeBet set, so every counted hand
            // gets the big blind added here.
            if (playerhand.Position == PositionType.BigBlind || playerhand.CouldThreeBet)
            {
                // The big blind is converted to cents and cut to an int, which drops any fraction
                // of a cent. Example: a 300-cent call with a 0.50 big blind becomes 350.
                dblPreflopCallAmountInCents += (long)(int)(playerhand.HandBigBlindSize * 100m);
            }
            // Continuing the example: with a stack of 20.00 (2000 cents), 350 < 2000 passes. A
            // call of 1950 cents would reach 2000 and the hand would not count. The position,
            // CouldThreeBet and hero-key tests must also all hold.
            if ((decimal)dblPreflopCallAmountInCents < playerhand.StackSize * 100m && playerhand.FirstRaiserPositionType == (short)PositionType.Cutoff && playerhand.CouldThreeBet && PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + "_" + playerhand.PokerSite))
            {
                // Atomic increment, so concurrent calls do not lose counts.
                Interlocked.Increment(ref this.threeBetOpps);
                if (!playerhand.DidThreeBet)
                {
                    return;
                }
                Interlocked.Increment(ref this.threeBetCount);
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "3bvsCO";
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
                return " 3-bet percentage vs CO Hero ";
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
                return "3-bet created pot percentage when cutoff hero was first to raise";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The two counters are printed in the order three-bets, then opportunities.
                return "(Hero 3bets/Hero Had Chance to 3-bet VsCO): " + this.threeBetCount.ToString() + "/" + this.threeBetOpps.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: 2 of 8 chances gives 0.25. Zero chances yields the decimal.MinValue
                // sentinel.
                return (this.threeBetOpps > 0) ? ((decimal)this.threeBetCount * 1.0m / (decimal)this.threeBetOpps) : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The opportunity count, boxed as an int.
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
            // Returns an empty counter pair; the current counts are not copied.
            return new StatThreeBetVsCOHero();
        }
    }
}
