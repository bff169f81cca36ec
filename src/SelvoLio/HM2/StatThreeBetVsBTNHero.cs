/*
 * Tallies how often the player three-bets when a first raiser listed in CurrentPlayer opened from
 * the button, and reports three-bets over chances as a percentage. ProcessPlayerHand is the only
 * writer of the two counters. Value, Denominator and MouseOverText read them, so they reflect only
 * the hands processed before the read. Clone gives a fresh instance with both counters at zero,
 * not a copy of the tallies.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
namespace SelvoLio.HM2
{
    public class StatThreeBetVsBTNHero : StatBase
    {
        /// <summary>
        /// Hands that passed every filter in ProcessPlayerHand; the denominator of Value.
        /// </summary>
        private int threeBetOpps;

        /// <summary>
        /// Hands among threeBetOpps where the player three-bet. It can never exceed threeBetOpps,
        /// because it is raised only after threeBetOpps was raised for the same hand.
        /// </summary>
        private int threeBetCount;

        /// <summary>
        /// A hand counts as a chance only when the player could three-bet, the first raiser sat on
        /// the button, and the raiser's key is found; any failed test adds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The hero lookup key is the first raiser's name and the poker site joined by "_",
            // so both must match an entry in CurrentPlayer.
            if (!playerhand.CouldThreeBet || playerhand.FirstRaiserPositionType != (short)PositionType.Button || !PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + "_" + playerhand.PokerSite))
            {
                return;
            }
            // Interlocked makes each increment atomic, so hands processed on several threads at
            // once do not lose counts.
            Interlocked.Increment(ref this.threeBetOpps);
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
                return "3bvsBTN";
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
                return " 3-bet percentage vs BTN Hero ";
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
                return "3-bet created pot percentage when button hero was first to raise";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The two counters are printed in the order three-bets, then opportunities.
                return "(Hero 3bets/Hero Had Chance to 3-bet VsBTN): " + this.threeBetCount.ToString() + "/" + this.threeBetOpps.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: 3 three-bets over 12 chances gives 0.25. With zero chances,
                // decimal.MinValue is returned in place of a division by zero.
                return (this.threeBetOpps > 0) ? ((decimal)this.threeBetCount * 1.0m / (decimal)this.threeBetOpps) : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The opportunity count behind Value, returned boxed as an int.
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
            // The new instance starts with zeroed counters; this instance's tallies are not
            // carried over.
            return new StatThreeBetVsBTNHero();
        }
    }
}
