/*
 * Splits a player's flop responses to a check-raise into folds, calls and raises, and reports
 * calls as a share of all three. Each call of ProcessPlayerHand adds at most one to a single
 * counter. Value and Denominator are computed from the sum of the three counters whenever they are
 * read, and Clone returns a tracker with every count at zero.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatFlopCallCheckRaise : StatBase
    {
        private int foldCount;
        private int callCount;
        private int raiseCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The else-if chain counts a hand flagged for more than one response only once, under
            // the first of fold, call, raise; a hand with none of the flags changes nothing.
            if (playerhand.FlopFoldVsCheckRaise)
            {
                Interlocked.Increment(ref foldCount);
            }
            else if (playerhand.FlopCallVsCheckRaise)
            {
                Interlocked.Increment(ref callCount);
            }
            else if (playerhand.FlopRaiseVsCheckRaise)
            {
                Interlocked.Increment(ref raiseCount);
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "FCCR"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "FlopCallCheckRaise"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Flop Call Vs Check Raise"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Flop; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "6"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "FlopCallCheckRaise"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "";
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This returns a double, unlike the decimal of the stats above. Dividing by 1d
                // forces floating-point division, since callCount over an int sum would otherwise
                // truncate to 0. Example: 1 fold, 2 calls and 1 raise give 2 / 4 = 0.5. With no
                // responses, double.MinValue is returned.
                return foldCount + callCount + raiseCount > 0 ? callCount / 1d / (foldCount + callCount + raiseCount) : double.MinValue;
            }
        }

        /// <summary>
        /// Recomputed from the three counters on each read rather than stored.
        /// </summary>
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return foldCount + callCount + raiseCount; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Fresh instance with all three counters at zero.
            return new StatFlopCallCheckRaise();
        }
    }
}
