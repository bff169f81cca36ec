/*
 * Counts how often a turn continuation bet succeeded when exactly two players saw the turn, and
 * reports that rate as a fraction. Each player hand goes through ProcessPlayerHand once, which may
 * bump two counters. The read-only properties then describe the stat for headers and search.
 * Value, MouseOverText and Denominator are computed from those counters at the moment they are
 * read.
 */
namespace SelvoLio.HM3
{
    public class StatTurnCBetSuccess1 : StatBase
    {
        /// <summary>
        /// Successful turn continuation bets among the counted opportunities. It is only
        /// incremented after denominator has been, so it never exceeds it.
        /// </summary>
        private int numerator;
        /// <summary>
        /// Hands where a turn continuation bet was made with exactly two players on the turn. This
        /// is the base that Value divides by.
        /// </summary>
        private int denominator;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands without a turn continuation bet leave at this point, so they reach neither
            // counter.
            if (!playerhand.TurnContinuationBetMade)
                return;

            // There has to be one player left on the turn
            if (playerhand.NumberOfPlayersSawTurn != 2)
                return;

            // Interlocked.Increment makes each increment atomic, so no count is lost when several
            // threads feed hands to the same instance.
            System.Threading.Interlocked.Increment(ref denominator);
            // The success flag is only checked after the hand has counted as an opportunity. For
            // example, 5 qualifying hands with 2 successes leave denominator at 5 and numerator at
            // 2.
            if (!playerhand.TurnContinuationBetSuccess)
                return;

            System.Threading.Interlocked.Increment(ref numerator);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn CBet (2)"; }
        }

        public override string SearchTerms
        {
            // Semicolon-separated aliases under which this stat can be looked up. Several of them
            // are shared with the 3-player and 4-or-more variants.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "turncontinuationbetsuccess1;turncontinuationbetsuccsess1;turncontinuationbetsuccess;turncontinuationbetsucsess;turncontinuation;continuationbetsuccess1;continuationbetsuccsess1;continuationbetsuccess;continuationbetsucsess;continuation;cbetsuccess1;cbetsuccsess1;cbetsuccess;cbetsucsess;cbet;turncontinuation;turncbet;continuationbet;continuationtry;"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Continuatio Bet (Heads up only)"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.CBetSuccess; }
        }

        public override string NumericalSortKey1
        {
            // The key is returned as text. The 3-player and 4-or-more variants use "6" and "7".
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "5"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Continuation Bet Success: \r\n# Made a turn Continuation Bet / # of times had oppertunity when there were 2 players that sand the Turn"; }
        }

        public override string MouseOverText
        {
            // Opportunities are on the first line and successes on the second, separated by CRLF.
            // Counts of 12 and 5 end the two lines in 12 and 5.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Cotinuation Bet Opportunities (2 players saw Turn): " + denominator.ToString() + "\r\nTurn Continuation Bets Made: " + numerator.ToString(); }
        }

        public override object Value
        {
            // Returns numerator divided by denominator as a decimal between 0 and 1, so 2 of 5
            // gives 0.4. With no opportunities yet it returns decimal.MinValue rather than
            // dividing by zero, and no real ratio can take that value.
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
            // A new instance has both counters at zero, so the totals gathered here are not
            // carried over.
            return new StatTurnCBetSuccess1();
        }
    }
}
