/*
 * Measures how often a player who checked on the turn then called. It only counts hands where
 * TurnContinuationBetPossible holds, a narrower set of checked turns than the plain turn
 * check-call stat uses. ProcessPlayerHand applies three filters in sequence before raising the
 * opportunity counter, then raises the success counter when CheckCallTurn holds. Value and
 * Denominator are computed from those counters, while the hover text stays empty. Clone returns an
 * empty instance.
 */
namespace SelvoLio.HM3
{
    public class StatTurnCheckCallAfterMissedCBetOOP : StatBase
    {
        /// <summary>
        /// Hands that pass all three filters in ProcessPlayerHand. This is the divisor for Value.
        /// </summary>
        private int denominator;
        /// <summary>
        /// Qualifying hands in which the turn check was followed by a call. It never exceeds
        /// denominator.
        /// </summary>
        private int numerator;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // This is the extra condition over the plain check-call stat. A hand failing it is
            // dropped before CheckTurn or the action string is looked at.
            if (!playerhand.TurnContinuationBetPossible) // Did miss CBet on Flop
                return;
            // Only hands where the player checked the turn go on.
            if (!playerhand.CheckTurn)
                return;
            // Make sure it is not a walk
            if (playerhand.TurnActionsString.Length <= 1)
                return;
            // The counter is raised only after all three filters pass, and atomically, so parallel
            // callers keep an exact count.
            System.Threading.Interlocked.Increment(ref denominator);
            // A hand that passes the filters but has no check-call stays in the base only. For
            // example, 9 qualifying hands with 4 check-calls give 9 and 4.
            if (!playerhand.CheckCallTurn)
                return;
            System.Threading.Interlocked.Increment(ref numerator);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Check Call Miss CBet OOP"; }
        }

        public override string SearchTerms
        {
            // Semicolon-separated phrases under which this stat can be found.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "turn check call after missing cbet;turn check call after missing oop cbet;turn check call after missing brefore oop;turn check call after missing brefore;turn check call after missing brefore out of position;turn check calling after missing brefore oop;turn check calling after missing brefore;turn check calling after missing brefore out of position"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Check Calling After Missing Continuation Bet Brefore Out of Position"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.Turn; }
        }

        public override string NumericalSortKey1
        {
            // Text key; the matching check-fold stat uses "41".
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "40"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Check Call Miss CBet OOP\r\n Turn Check Call After Missing Flop Continuation Bet out of Position"; }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Keep this blank because we operate on human databases as well
                return "";
            }
        }

        public override object Value
        {
            // Returns the fraction of qualifying hands that check-called, so 4 of 9 gives about
            // 0.444. With none it returns decimal.MinValue, which avoids a division by zero.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return denominator > 0 ? (decimal)numerator * 1.0M / denominator : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Raw opportunity count, boxed as an int. It stays available even though the hover
            // text shows no counts.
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
            // A fresh instance with both counters at zero; the totals gathered here are not
            // copied.
            return new StatTurnCheckCallAfterMissedCBetOOP();
        }
    }
}
