/*
 * Measures, among hands where the player four-bet, the fraction held with a pair of aces, kings,
 * queens or jacks. Filtering and counting follow the same steps as the AA-only stat; only the card
 * test is wider, accepting any of four paired ranks.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatFourBetIsPremium : StatBase
    {
        /// <summary>
        /// Every four-bet hand with non-blank hole cards, paired or not; the divisor of Value and
        /// the Denominator.
        /// </summary>
        private int couldFourBetSpecific;
        /// <summary>
        /// The subset of those hands holding AA, KK, QQ or JJ.
        /// </summary>
        private int didFourBetSpecific;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Blank or whitespace-only hole cards end processing before either counter moves.
            if (String.IsNullOrEmpty(playerhand.HoleCards.Trim()))
                return;

            if (!playerhand.DidFourBet)
                return;

            // Raised before the card test, so hole cards shorter than four characters still count
            // as a four-bet spot but never as a premium one.
            Interlocked.Increment(ref couldFourBetSpecific);

            // HoleCards holds rank and suit per card ("AdAc"), so AA, KK, QQ and JJ are told by
            // the first two cards' ranks (characters 0 and 2) being equal and one of A, K, Q, J.
            if (playerhand.HoleCards.Length < 4 || playerhand.HoleCards[0] != playerhand.HoleCards[2] || "AKQJ".IndexOf(playerhand.HoleCards[0]) < 0)
                return;

            // Examples: "KdKc" has equal ranks and IndexOf('K') is 1, so it counts here; "AsKs"
            // has unequal ranks and "TcTd" gives IndexOf -1, so both stop above.
            Interlocked.Increment(ref didFourBetSpecific);
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "F4 Premium %"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "F4 Premium %"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "F4 Premium%"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.FourBetPlus; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return String.Empty; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Your 4-Bet Range - AA-JJ: Your 3-Bet was raised, did you re-raise before calling? This shows times you raised with AA-JJ."; } }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "You four bet in " + this.couldFourBetSpecific.ToString() + " spots, with one of AA/KK/QQ/JJ in " + didFourBetSpecific.ToString(); } }
        /// <summary>
        /// Share of four-bets made with a premium pair: 3 out of 12 gives 0.25m; decimal.MinValue
        /// when there are no four-bet hands.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return ((this.couldFourBetSpecific > 0) ? ((decimal)this.didFourBetSpecific * 1.0m / (decimal)this.couldFourBetSpecific) : decimal.MinValue); } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.couldFourBetSpecific; } }

        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns an empty instance; accumulated counts stay with the original.
            return new StatFourBetIsPremium();
        }
    }
}
