/*
 * Measures, among hands where the player four-bet, the fraction held with two aces.
 * ProcessPlayerHand filters each hand and raises one or both counters, and Value divides them when
 * read, so the stat only ever grows as hands arrive.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Of the hands where the player four-bet, the share where the hole cards are AA.
    /// </summary>
    public class StatFourBetIsAA : StatBase
    {
        /// <summary>
        /// Every four-bet hand with non-blank hole cards, whatever the cards are; this is the
        /// divisor of Value and the Denominator.
        /// </summary>
        private int couldFourBetSpecific;
        /// <summary>
        /// Those counted four-bet hands whose first two ranks are both A; never larger than the
        /// other counter.
        /// </summary>
        private int didFourBetSpecific;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Blank or whitespace-only hole cards drop the hand before any counting, so it adds to
            // neither count.
            if (String.IsNullOrEmpty(playerhand.HoleCards.Trim()))
                return;

            if (!playerhand.DidFourBet)
                return;

            // Counted before the card test, so a four-bet hand whose hole cards are shorter than
            // four characters still raises the divisor but can never reach the numerator.
            Interlocked.Increment(ref couldFourBetSpecific);

            // HoleCards holds rank and suit per card ("AdAc"), so AA is told by the first two
            // cards' ranks (characters 0 and 2) both being A.
            if (playerhand.HoleCards.Length < 4 || playerhand.HoleCards[0] != 'A' || playerhand.HoleCards[2] != 'A')
                return;

            // Example: "AhAs" passes the length check and both rank checks and lands here; "AhKs"
            // fails at character 2 and so only counts as a four-bet spot.
            Interlocked.Increment(ref didFourBetSpecific);
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "F4 AA%"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "F4 AA%"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "F4 AA%"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.FourBetPlus; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return String.Empty; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Your 4-Bet Range - AA: Your 3-Bet was raised, did you re-raise before calling? If you did, was it with AA?"; } }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "You four bet in " + this.couldFourBetSpecific.ToString() + " spots, with AA in " + didFourBetSpecific.ToString(); } }
        /// <summary>
        /// Share of four-bets made with AA: 2 AA hands out of 10 four-bets gives 0.2m.
        /// decimal.MinValue marks that no qualifying four-bet has been seen yet.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return ((this.couldFourBetSpecific > 0) ? ((decimal)this.didFourBetSpecific * 1.0m / (decimal)this.couldFourBetSpecific) : decimal.MinValue); } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.couldFourBetSpecific; } }
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // A fresh instance with zero counts; the counters are not copied.
            return new StatFourBetIsAA();
        }
    }
}
