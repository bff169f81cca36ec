/*
 * Counts how often a turn continuation bet succeeded when exactly three players saw the turn, and
 * reports that rate as a fraction. ProcessPlayerHand filters each hand and raises an opportunity
 * counter and, on success, a success counter. Value, MouseOverText and Denominator are computed
 * from those two counters when read, while the other properties return fixed display and search
 * text. Clone yields an empty instance rather than a copy of the totals.
 */
namespace SelvoLio.HM3
{
    public class StatTurnCBetSuccess2 : StatBase
    {
        /// <summary>
        /// Successful turn continuation bets among the three-player opportunities. It is only
        /// incremented after denominator, so it stays at or below it.
        /// </summary>
        private int numerator;
        /// <summary>
        /// Hands with a turn continuation bet and exactly three players on the turn. This is the
        /// divisor for Value.
        /// </summary>
        private int denominator;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands with no turn continuation bet are skipped before the player count is even
            // checked.
            if (!playerhand.TurnContinuationBetMade)
                return;

            // There have to be exactly 3 players on the turn
            if (playerhand.NumberOfPlayersSawTurn != 3)
                return;

            // This increment is atomic, so concurrent calls on one instance keep an exact count.
            System.Threading.Interlocked.Increment(ref denominator);
            // Success only matters for hands already counted, so 8 qualifying hands with 3
            // successes give denominator 8 and numerator 3.
            if (!playerhand.TurnContinuationBetSuccess)
                return;

            System.Threading.Interlocked.Increment(ref numerator);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn CBet (3)"; }
        }

        public override string SearchTerms
        {
            // Semicolon-separated search aliases. The generic ones also match the two- and
            // four-or-more-player variants.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "turncontinuationbetsuccess2;turncontinuationbetsuccsess2;turncontinuationbetsuccess;turncontinuationbetsucsess;turncontinuation;continuationbetsuccess2;continuationbetsuccsess2;continuationbetsuccess;continuationbetsucsess;continuation;cbetsuccess2;cbetsuccsess2;cbetsuccess;cbetsucsess;cbet;turncontinuation;turncbet;continuationbet;continuationtry;"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Continuatio Bet (3 Players)"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.CBetSuccess; }
        }

        public override string NumericalSortKey1
        {
            // Text key placed between the two-player stat's "5" and the four-or-more stat's "7".
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "6"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Continuation Bet Success 3: \r\n# Made a turn Continuation Bet / # of times had oppertunity when there were 3 players that saw the Turn"; }
        }

        public override string MouseOverText
        {
            // Two lines, opportunities first and then successes, joined by CRLF.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Cotinuation Bet Opportunities (3 players saw Turn): " + denominator.ToString() + "\r\nTurn Continuation Bets Made: " + numerator.ToString(); }
        }

        public override object Value
        {
            // Returns the success fraction as a decimal, so 3 of 8 gives 0.375. With zero
            // opportunities it returns decimal.MinValue, which avoids a division by zero and
            // cannot be mistaken for a real rate.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return denominator > 0 ? (decimal)numerator * 1.0M / denominator : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Raw opportunity count, boxed as an int.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return denominator; }
        }

        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a fresh instance whose counters start at zero. The totals gathered here are
            // not copied.
            return new StatTurnCBetSuccess2();
        }
    }
}
