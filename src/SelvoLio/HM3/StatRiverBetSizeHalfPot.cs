/*
 * Measures how often a player's river bet lands in a band around half the pot. Each hand with a
 * river bet adds to mTotalTimesBet, and a bet above 45% and at most 60% of the pot after the turn
 * also adds to mTotalHalfPotBets; Value divides the second count by the first. Counters rise
 * through Interlocked increments, and Clone returns a new instance whose counts start at zero
 * rather than a copy of the totals.
 */
using System;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatRiverBetSizeHalfPot : StatBase
    {
        private int mTotalTimesBet = 0;
        private int mTotalHalfPotBets = 0;

        /// <summary>
        /// Every river bet counts toward the denominator whatever its size, so a bet outside the
        /// band lowers the ratio instead of being ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Simply Checking a hand does not let us know anything about the player
            if (!playerhand.BetRiver)
            {
                return;
            }

            // The bet count has to rise before the size test returns; moving it below would leave
            // the denominator equal to the numerator.
            System.Threading.Interlocked.Increment(ref mTotalTimesBet);

            // The band is open below and closed above. With a 1000-cent pot a bet of 450 is
            // rejected, 451 through 600 are counted and 601 is rejected, so exactly 45% belongs to
            // the under-half stat.
            if (playerhand.RiverBetAmountInCents <= playerhand.PotSizeAfterTurnInCents * 0.45 || playerhand.RiverBetAmountInCents > playerhand.PotSizeAfterTurnInCents * 0.6)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref mTotalHalfPotBets);
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "River Bets 1/2 Pot %"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "River Bets 1/2 Pot % 12 12 Bets  River"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "River Bets Half Pot"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.BetSize; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "142"; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Percentage of times on the River when the player bets roughly half the pot."; } }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "# of Hands: " + mTotalTimesBet; } }
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The 1.0m factor forces decimal division, so 3 of 8 bets gives 0.375 instead of
                // integer 0; decimal.MinValue stands in for a ratio when the player made no river
                // bets.
                return mTotalTimesBet > 0 ? 1.0m * mTotalHalfPotBets / mTotalTimesBet : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mTotalTimesBet; }
        }

        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatRiverBetSizeHalfPot();
        }
    }
}
