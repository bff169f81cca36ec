/*
 * Measures how often a player's river bet is roughly three quarters of the pot. For each hand that
 * bets the river, mTotalTimesBet rises, and when the bet is above 70% and at most 85% of the pot
 * after the turn, mTotalThreeQuartersPotBets rises too. Value is the ratio of the two, and
 * Denominator exposes the bet count that ratio rests on. Clone returns a new instance with both
 * counters at zero.
 */
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatRiverBetSizeThreeQuartersPot : StatBase
    {
        private int mTotalTimesBet = 0;
        private int mTotalThreeQuartersPotBets = 0;

        /// <summary>
        /// A check on the river says nothing about bet sizing, so only hands with a river bet reach
        /// the counters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Simply Checking a hand does not let us know anything about the player
            if (!playerhand.BetRiver)
            {
                return;
            }

            // Counted before the size test so that all river bets, in or out of the band, form the
            // denominator.
            System.Threading.Interlocked.Increment(ref mTotalTimesBet);

            // With a 1000-cent pot the counted range is 701 to 850 cents; 700 goes to the
            // two-thirds band and 851 to the pot-sized band.
            if (playerhand.RiverBetAmountInCents <= playerhand.PotSizeAfterTurnInCents * 0.7 || playerhand.RiverBetAmountInCents > playerhand.PotSizeAfterTurnInCents * 0.85)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref mTotalThreeQuartersPotBets);
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "River Bets 3/4 Pot %"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "River Bets 3/4 Pot % 12 12 Bets  River"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "River Bets 3/4 Pot"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.BetSize; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "139"; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Percentage of times on the River when the player bets roughly three quaters of the pot."; } }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "# of Hands: " + mTotalTimesBet; } }
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Multiplying by 1.0m keeps the division in decimal, so 1 of 4 bets gives 0.25
                // rather than 0; decimal.MinValue is returned when there are no river bets to
                // divide by.
                return mTotalTimesBet > 0 ? 1.0m * mTotalThreeQuartersPotBets / mTotalTimesBet : decimal.MinValue;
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
            // Returns an empty collector of the same kind; the counts gathered here stay with this
            // instance.
            return new StatRiverBetSizeThreeQuartersPot();
        }
    }
}
