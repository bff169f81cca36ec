/*
 * Measures how often a player's flop bet is smaller than 45% of the pot after preflop.
 * ProcessPlayerHand counts each flop bet and, separately, each bet under that threshold. Value is
 * their ratio, and Denominator is the flop-bet count. The other members return fixed labels and
 * settings.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatFlopBetSizeUnderHalfPot : StatBase
    {
        /// <summary>
        /// Counts all hands with a flop bet. It is the divisor for Value and the number shown in
        /// MouseOverText.
        /// </summary>
        private int _playerSawFlopAndHadCOHandToCheckCount;
        /// <summary>
        /// Counts flop bets below the threshold; it is never greater than the flop-bet counter.
        /// </summary>
        private int _playerOpenRaiseAfterPreflopCallCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only hands with a flop bet take part; all other hands leave both counters unchanged.
            if (!playerhand.BetFlop)
                return;

            // Atomic, so counts stay exact when hands are processed on several threads.
            Interlocked.Increment(ref this._playerSawFlopAndHadCOHandToCheckCount);

            // A single strict upper bound applies, with no lower bound. With a 1000-cent pot, 449
            // is counted and 450 is not. Bets from 45% up to 60% of the pot add to the denominator
            // of each of the three size stats but to none of their numerators.
            if (playerhand.FlopBetAmountInCents >= playerhand.PotSizeAfterPreflopInCents * .45)
                return;

            Interlocked.Increment(ref this._playerOpenRaiseAfterPreflopCallCount);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "BET -1/2 pot";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CBET % .5pot";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CBET % .5POT";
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
                // Sorts after the 001 and 002 size stats.
                return "003";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "HANDS BET -1/2 POT";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CHH2C5P: " + this._playerSawFlopAndHadCOHandToCheckCount;
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns decimal.MinValue if nothing has been counted. Otherwise, for example, 1
                // small bet out of 8 flop bets gives 0.125.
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
            return new StatFlopBetSizeUnderHalfPot();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatFlopBetSizeUnderHalfPot()
        {
        }
    }
}
