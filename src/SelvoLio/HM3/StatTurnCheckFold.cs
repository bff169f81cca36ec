/*
 * Measures, over the hands fed to it, how often a player who checked on the turn then folded.
 * Turns with no further action are left out. ProcessPlayerHand raises an opportunity counter for
 * each qualifying checked turn, and a second counter when the check ended in a fold. Its filters
 * match those of the turn check-call stat, so both divide by the same kind of opportunity. Clone
 * returns an empty instance.
 */
namespace SelvoLio.HM3
{
    public class StatTurnCheckFold : StatBase
    {
        /// <summary>
        /// Checked turns with at least two characters of recorded turn action. This is the divisor
        /// for Value.
        /// </summary>
        private int denominator;
        /// <summary>
        /// Of those, the turns where the check was followed by a fold. It is only raised after
        /// denominator.
        /// </summary>
        private int numerator;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands where the player did not check the turn are dropped before the action string
            // is read.
            if (!playerhand.CheckTurn)
                return;
            // Make sure it is not a walk
            if (playerhand.TurnActionsString.Length <= 1)
                return;
            // Atomic increment, so no opportunity is lost under concurrent calls.
            System.Threading.Interlocked.Increment(ref denominator);
            // A checked turn that did not end in a fold is still an opportunity. For example, 10
            // qualifying turns with 3 check-folds give 10 and 3.
            if (!playerhand.CheckFoldTurn)
                return;
            System.Threading.Interlocked.Increment(ref numerator);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Check Fold"; }
        }

        public override string SearchTerms
        {
            // Semicolon-separated search aliases.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "turn check fold;turncheckfold;turn-check-fold;turncheck fold;check-fold;checkfold;check fold;turncheckfold;turncheckfold;"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Check Fold"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.Turn; }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "4"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Check Fold\r\n # Turn Check Folds / # Turn Check Called"; }
        }

        public override string MouseOverText
        {
            // Opportunity count first, then the check-fold count, on separate lines.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Check Called: " + denominator.ToString() + "\r\nTurn Check Fold: " + numerator.ToString(); }
        }

        public override object Value
        {
            // Returns the decimal check-fold rate, so 3 of 10 gives 0.3. With no qualifying turns
            // it returns decimal.MinValue instead of dividing by zero.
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
            // New instance with zeroed counters; the totals gathered here are not carried over.
            return new StatTurnCheckFold();
        }
    }
}
