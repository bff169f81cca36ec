/*
 * Counts how often a turn continuation bet succeeded when four or more players saw the turn, and
 * reports that rate as a fraction. Per hand, ProcessPlayerHand applies two filters, then raises an
 * opportunity counter and, if the bet succeeded, a success counter. The remaining properties
 * return fixed labels, or values computed from the counters at the time they are read. Clone
 * produces a zeroed instance rather than a copy of the totals.
 */
namespace SelvoLio.HM3
{
    public class StatTurnCBetSuccess3 : StatBase
    {
        /// <summary>
        /// Successful turn continuation bets among the four-or-more-player opportunities. It is
        /// never raised without denominator being raised first.
        /// </summary>
        private int numerator;
        /// <summary>
        /// Hands with a turn continuation bet and at least four players on the turn. This is the
        /// divisor for Value.
        /// </summary>
        private int denominator;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand with no turn continuation bet counts toward neither total.
            if (!playerhand.TurnContinuationBetMade)
                return;

            // There has to be at least 4 players left on the turn
            if (playerhand.NumberOfPlayersSawTurn < 4)
                return;

            // Atomic increment, so parallel callers cannot lose opportunities.
            System.Threading.Interlocked.Increment(ref denominator);
            // If the bet did not succeed, the hand stays an opportunity without a success. For
            // example, 10 qualifying hands with 7 successes give 10 and 7.
            if (!playerhand.TurnContinuationBetSuccess)
                return;

            System.Threading.Interlocked.Increment(ref numerator);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn CBet (4)"; }
        }

        public override string SearchTerms
        {
            // Semicolon-separated aliases, several of them shared with the 2- and 3-player
            // variants.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "turncontinuationbetsuccess3;turncontinuationbetsuccsess3;turncontinuationbetsuccess;turncontinuationbetsucsess;turncontinuation;continuationbetsuccess3;continuationbetsuccsess3;continuationbetsuccess;continuationbetsucsess;continuation;cbetsuccess3;cbetsuccsess3;cbetsuccess;cbetsucsess;cbet;turncontinuation;turncbet;continuationbet;continuationtry;"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Continuatio Bet (4 or more)"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.CBetSuccess; }
        }

        public override string NumericalSortKey1
        {
            // Text key that follows the "5" and "6" of the smaller-field variants.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "7"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Continuation Bet Success 4: \r\n# Made a turn Continuation Bet / # of times had oppertunity when there were 4 or more players that saw the Turn"; }
        }

        public override string MouseOverText
        {
            // Opportunities and successes are shown on separate lines, opportunities first.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Cotinuation Bet Opportunities (4 or more players saw Turn): " + denominator.ToString() + "\r\nTurn Continuation Bets Made: " + numerator.ToString(); }
        }

        public override object Value
        {
            // Returns the decimal ratio in the range 0 to 1, so 7 of 10 gives 0.7. When there are
            // no opportunities it returns decimal.MinValue, so there is no division by zero and no
            // false 0%.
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
            // The clone starts with both counters at zero instead of copying the totals gathered
            // here.
            return new StatTurnCBetSuccess3();
        }
    }
}
