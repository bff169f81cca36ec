/*
 * Measures how often a player who checked on the turn then folded. It only counts hands where
 * TurnContinuationBetPossible holds, which narrows the set used by the plain turn check-fold stat.
 * ProcessPlayerHand applies three filters in order before raising the opportunity counter, and
 * raises the success counter when CheckFoldTurn holds. Value and Denominator are computed from
 * those counters, while the hover text is left empty. Clone hands back an empty instance.
 */
namespace SelvoLio.HM3
{
    public class StatTurnCheckFoldAfterMissedCBetOOP : StatBase
    {
        /// <summary>
        /// Hands that pass all three filters. This is the divisor for Value.
        /// </summary>
        private int denominator;
        /// <summary>
        /// Qualifying hands where the turn check ended in a fold. It never exceeds denominator.
        /// </summary>
        private int numerator;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // This is the condition added over the plain check-fold stat. A failing hand is
            // dropped before any other field is read.
            if (!playerhand.TurnContinuationBetPossible) // Did miss CBet on Flop
                return;
            // Only hands where the player checked the turn go further.
            if (!playerhand.CheckTurn)
                return;
            // Make sure it is not a walk
            if (playerhand.TurnActionsString.Length <= 1)
                return;
            // Raised only after all filters pass, and atomically, so concurrent feeding keeps an
            // exact count.
            System.Threading.Interlocked.Increment(ref denominator);
            // A qualifying hand without a check-fold adds to the base only. For example, 7
            // qualifying hands with 2 check-folds give 7 and 2.
            if (!playerhand.CheckFoldTurn)
                return;
            System.Threading.Interlocked.Increment(ref numerator);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Check Fold Miss CBet OOP"; }
        }

        public override string SearchTerms
        {
            // Semicolon-separated phrases under which this stat can be found.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "turn check fold after missing cbet;turn check fold after missing oop cbet;turn check fold after missing brefore oop;turn check fold after missing brefore;turn check fold after missing brefore out of position;turn check folding after missing brefore oop;turn check folding after missing brefore;turn check folding after missing brefore out of position"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Check Folding After Missing Continuation Bet Brefore Out of Position"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.Turn; }
        }

        public override string NumericalSortKey1
        {
            // Text key directly after the matching check-call stat's "40".
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "41"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Check Fold Miss CBet OOP\r\n Turn Check Fold After Missing Flop Continuation Bet out of Position"; }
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
            // Returns the fraction of qualifying hands that check-folded, so 2 of 7 gives about
            // 0.286. With none it returns decimal.MinValue rather than dividing by zero.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return denominator > 0 ? (decimal)numerator * 1.0M / denominator : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Raw opportunity count, boxed as an int. It is still exposed even though the hover
            // text stays empty.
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
            // A fresh instance with both counters at zero rather than a copy of the totals.
            return new StatTurnCheckFoldAfterMissedCBetOOP();
        }
    }
}
