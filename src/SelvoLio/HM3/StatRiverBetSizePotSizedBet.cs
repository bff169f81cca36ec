/*
 * Measures how often a player's river bet is close to the full pot. Every hand with a river bet
 * raises mTotalTimesBet, and bets above 85% and at most 105% of the pot after the turn also raise
 * mTotalPotSizedBets; Value reports their ratio and Denominator the bet count. Clone yields a
 * fresh instance with zeroed counters, so accumulated totals never carry over to the copy.
 */
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatRiverBetSizePotSizedBet : StatBase
    {
        private int mTotalTimesBet = 0;
        private int mTotalPotSizedBets = 0;

        /// <summary>
        /// Hands without a river bet leave both counters untouched; any river bet widens the
        /// denominator before its size is checked.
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

            // With a 2000-cent pot the band runs from 1701 to 2100 cents. A bet of 1700 falls in
            // the three-quarters band, and 2101 or more is counted by none of the size bands, yet
            // still counts here as a bet.
            if (playerhand.RiverBetAmountInCents <= playerhand.PotSizeAfterTurnInCents * 0.85 || playerhand.RiverBetAmountInCents > playerhand.PotSizeAfterTurnInCents * 1.05)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref mTotalPotSizedBets);
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "River Bets Pot Sized %"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "River Bets Pot Sized % 12 12 Bets  River"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "River Bets Pot Size"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.BetSize; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "147"; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Percentage of times on the River when the player bets roughly pot sized."; } }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "# of Hands: " + mTotalTimesBet; } }
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Bets in the band over all river bets as a decimal fraction, e.g. 2 of 5 gives
                // 0.4; decimal.MinValue marks a player who never bet the river, avoiding a
                // division by zero.
                return mTotalTimesBet > 0 ? 1.0m * mTotalPotSizedBets / mTotalTimesBet : decimal.MinValue;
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
            // Starts from empty counts; no hand data from this instance is copied.
            return new StatRiverBetSizePotSizedBet();
        }
    }
}
