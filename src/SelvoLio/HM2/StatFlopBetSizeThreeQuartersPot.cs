/*
 * Tracks how often a player's flop bet is above 70% and up to 85% of the pot after preflop.
 * ProcessPlayerHand runs once per hand and updates two counters. Value divides one counter by the
 * other to give the fraction, and Denominator exposes the count of flop bets. The remaining
 * properties return fixed labels, the category, the sort key and the aggregation settings for the
 * stat.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatFlopBetSizeThreeQuartersPot : StatBase
    {
        /// <summary>
        /// Counts every hand in which the player bet the flop. It is the denominator of Value and
        /// is also shown in MouseOverText.
        /// </summary>
        private int _playerSawFlopAndHadCOHandToCheckCount;
        /// <summary>
        /// Counts the flop bets whose size falls inside the band, so it never exceeds the flop-bet
        /// counter.
        /// </summary>
        private int _playerOpenRaiseAfterPreflopCallCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands with no flop bet are not counted at all, so they neither raise nor lower the
            // ratio.
            if (!playerhand.BetFlop)
                return;

            // The increment is atomic, so concurrent calls for different hands do not lose counts.
            Interlocked.Increment(ref this._playerSawFlopAndHadCOHandToCheckCount);

            // The band is open below and closed above. With a 1000-cent pot, a bet of 700 is
            // rejected, bets of 701 and 850 are counted, and 851 is rejected. The bounds are
            // computed as doubles.
            if (playerhand.FlopBetAmountInCents <= playerhand.PotSizeAfterPreflopInCents * 0.70 ||
                playerhand.FlopBetAmountInCents > playerhand.PotSizeAfterPreflopInCents * 0.85)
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
                return "BET .71-.85 pot";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CBET% .85pot";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CBET % .85POT";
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
                // Zero-padded so that string ordering matches numeric ordering against the 001 and
                // 003 keys of the other size stats.
                return "002";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "HANDS BET .71-.85 POT";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CHH2C: " + this._playerSawFlopAndHadCOHandToCheckCount;
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With no flop bets the getter returns decimal.MinValue instead of dividing by
                // zero. Otherwise, for example, 3 counted bets out of 12 flop bets gives 0.25.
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
            return new StatFlopBetSizeThreeQuartersPot();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatFlopBetSizeThreeQuartersPot()
        {
        }
    }
}
