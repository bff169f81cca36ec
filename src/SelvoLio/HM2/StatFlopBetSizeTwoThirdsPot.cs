/*
 * Measures how often a player's flop bet is above 60% and up to 70% of the pot after preflop. Each
 * call to ProcessPlayerHand counts a flop bet and, if it falls in that band, also counts it as a
 * hit. Value turns the two counters into a fraction, and Denominator reports the number of flop
 * bets. The other members return fixed display text and settings.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatFlopBetSizeTwoThirdsPot : StatBase
    {
        /// <summary>
        /// Counts every hand with a flop bet. It is used both as the divisor in Value and in the
        /// MouseOverText count.
        /// </summary>
        private int _playerSawFlopAndHadCOHandToCheckCount;
        /// <summary>
        /// Counts the flop bets sized within the band. This counter is only ever incremented after
        /// the flop-bet counter.
        /// </summary>
        private int _playerOpenRaiseAfterPreflopCallCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand without a flop bet returns before either counter changes.
            if (!playerhand.BetFlop)
                return;

            // Atomic increment, so parallel calls for separate hands keep an exact total.
            Interlocked.Increment(ref this._playerSawFlopAndHadCOHandToCheckCount);

            // With a 1000-cent pot, bets of 601 through 700 are counted, while 600 and 701 are
            // not. The upper bound of 0.7 meets the exclusive 0.70 lower bound of the
            // three-quarters stat, so a bet of 700 lands here and a bet of 701 lands there, with
            // no overlap.
            if (playerhand.FlopBetAmountInCents <= playerhand.PotSizeAfterPreflopInCents * 0.6 ||
                playerhand.FlopBetAmountInCents > playerhand.PotSizeAfterPreflopInCents * 0.7)
            {
                return;
            }

            Interlocked.Increment(ref this._playerOpenRaiseAfterPreflopCallCount);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "BET .6-.7 pot";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CBET% IP .7pot";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CBET %IP .7POT";
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.BetSize;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Sorts first among the three size stats, ahead of 002 and 003.
                return "001";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "BET .6-.7 POT";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CBIP7D: " + this._playerSawFlopAndHadCOHandToCheckCount;
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns decimal.MinValue when no flop bet has been seen. Otherwise, for example,
                // 4 hits out of 10 flop bets yields 0.4.
                if (this._playerSawFlopAndHadCOHandToCheckCount > 0)
                    return (decimal)this._playerOpenRaiseAfterPreflopCallCount * 1.0M / (decimal)this._playerSawFlopAndHadCOHandToCheckCount;
                else
                    return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._playerSawFlopAndHadCOHandToCheckCount; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatFlopBetSizeTwoThirdsPot();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatFlopBetSizeTwoThirdsPot()
        {
        }
    }
}
