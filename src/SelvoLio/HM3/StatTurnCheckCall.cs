/*
 * Measures, over the hands fed to it, how often a player who checked on the turn went on to call.
 * Turns with no further action are left out. ProcessPlayerHand raises an opportunity counter for
 * each qualifying checked turn, and a second counter when the check was followed by a call. The
 * other properties give fixed labels, or values computed from the two counters when read. Clone
 * returns an empty instance.
 */
namespace SelvoLio.HM3
{
    public class StatTurnCheckCall : StatBase
    {
        /// <summary>
        /// Checked turns that had at least two characters of recorded turn action. This is the
        /// divisor for Value.
        /// </summary>
        private int denominator;
        /// <summary>
        /// Of those, the turns where the check was followed by a call. It is only raised after
        /// denominator, so it never exceeds it.
        /// </summary>
        private int numerator;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // CheckTurn is tested first, so the action string below is only read for hands where
            // the player checked.
            if (!playerhand.CheckTurn)
                return;
            // Make sure it is not a walk
            if (playerhand.TurnActionsString.Length <= 1)
                return;
            // Atomic increment, so concurrent calls on one instance do not lose counts.
            System.Threading.Interlocked.Increment(ref denominator);
            // A checked turn that did not end in a call still counts as an opportunity. So 6
            // qualifying turns with 2 check-calls give 6 and 2.
            if (!playerhand.CheckCallTurn)
                return;
            System.Threading.Interlocked.Increment(ref numerator);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Check Call"; }
        }

        public override string SearchTerms
        {
            // Semicolon-separated search aliases.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "turn check call;turncheckcall;check-call;checkcall;check call;turncheckcall;turncheckcalled;"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Check Call"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.Turn; }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "3"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Check Call\r\n # Turn Check Calls / # Turn Check Called"; }
        }

        public override string MouseOverText
        {
            // Shows the opportunity count first and the check-call count second, on separate
            // lines.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Turn Check Called: " + denominator.ToString() + "\r\nTurn Check Call: " + numerator.ToString(); }
        }

        public override object Value
        {
            // Returns the check-call fraction as a decimal, so 2 of 6 gives about 0.333. With no
            // qualifying turns it returns decimal.MinValue instead of dividing by zero.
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
            // Gives back a new instance with zeroed counters rather than a copy of the totals.
            return new StatTurnCheckCall();
        }
    }
}
