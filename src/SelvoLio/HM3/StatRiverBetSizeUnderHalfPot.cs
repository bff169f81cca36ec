/*
 * Measures how often a player's river bet is at most 45% of the pot after the turn. Each hand with
 * a river bet raises mTotalTimesBet, and a bet at or under that threshold also raises
 * mTotalUnderHalfPotBets; Value divides them and Denominator returns the bet count. Unlike the
 * banded size stats, only an upper limit applies. Clone returns a new instance with zeroed
 * counters.
 */
using System;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatRiverBetSizeUnderHalfPot : StatBase
    {
        private int mTotalTimesBet = 0;
        private int mTotalUnderHalfPotBets = 0;

        /// <summary>
        /// Every river bet is counted first, so larger bets still appear in the denominator even
        /// though they leave the numerator alone.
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

            // There is no lower bound, so any river bet amount up to the limit counts. With a
            // 1000-cent pot a bet of 450 is counted and 451 is rejected, passing to the half-pot
            // band.
            if (playerhand.RiverBetAmountInCents > playerhand.PotSizeAfterTurnInCents * 0.45)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref mTotalUnderHalfPotBets);
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "River Bets Less Than Half Pot %"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "River Bets 1/2 Pot % 12 12 Bets  River"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "River Bets Less than Half Pot"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.BetSize; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "136"; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Percentage of times on the River when the player bets less than half the pot."; } }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "# of Hands: " + mTotalTimesBet; } }
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Decimal division via 1.0m gives 5 of 10 bets as 0.5; decimal.MinValue signals
                // that the player made no river bets.
                return mTotalTimesBet > 0 ? 1.0m * mTotalUnderHalfPotBets / mTotalTimesBet : decimal.MinValue;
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
            // Creates an empty collector; accumulated counts are not copied.
            return new StatRiverBetSizeUnderHalfPot();
        }
    }
}
