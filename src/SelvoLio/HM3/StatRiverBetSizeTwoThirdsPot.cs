/*
 * Measures how often a player's river bet is roughly two thirds of the pot. ProcessPlayerHand
 * drops hands without a river bet, counts each remaining one in mTotalTimesBet, and counts it
 * again in mTotalTwoThirdsPotBets when the bet is above 60% and at most 70% of the pot after the
 * turn. Value turns the counts into a fraction and Denominator reports the bet total. Clone
 * returns a new instance with both counters reset to zero.
 */
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatRiverBetSizeTwoThirdsPot : StatBase
    {
        private int mTotalTimesBet = 0;
        private int mTotalTwoThirdsPotBets = 0;

        /// <summary>
        /// Whether or not a bet fits the band, it widens the denominator, so the ratio reads as a
        /// share of all river bets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Simply Checking a hand does not let us know anything about the player
            if (!playerhand.BetRiver)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref mTotalTimesBet);

            // With a 1000-cent pot the band covers 601 to 700 cents, so an exact two-thirds bet of
            // 666 is counted while 600 goes to the half-pot band and 701 to three quarters.
            if (playerhand.RiverBetAmountInCents <= playerhand.PotSizeAfterTurnInCents * 0.6 || playerhand.RiverBetAmountInCents > playerhand.PotSizeAfterTurnInCents * 0.7)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref mTotalTwoThirdsPotBets);
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "River Bets 2/3 Pot %"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "River Bets 2/3 Pot % 12 12 Bets  River"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "River Bets 2/3 Pot"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.BetSize; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "140"; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Percentage of times on the River when the player bets roughly two thirds of the pot."; } }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "# of Hands: " + mTotalTimesBet; } }
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The 1.0m factor makes 3 of 6 bets come out as 0.5 rather than integer 0; with no
                // river bets the sentinel decimal.MinValue is returned instead of dividing by
                // zero.
                return mTotalTimesBet > 0 ? 1.0m * mTotalTwoThirdsPotBets / mTotalTimesBet : decimal.MinValue;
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
            // Yields an empty instance; counts already gathered are not carried over.
            return new StatRiverBetSizeTwoThirdsPot();
        }
    }
}
