/*
 * Counts how often the player in the small blind squeezes when the first raiser was in middle
 * position, and reports squeezes as a fraction of squeeze chances. ProcessPlayerHand is called
 * once per player hand and runs it through three early returns before touching any counter. Hands
 * that pass every filter raise the opportunity count, and only those where the player also
 * squeezed raise the squeeze count. Value, Denominator and MouseOverText read the two counters;
 * the other properties return fixed display data.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatSBSqzVsMPRaiser : StatBase
    {
        /// <summary>
        /// Squeezes made. This can never exceed _opportunities_int, because on the same path it is
        /// incremented only after that counter.
        /// </summary>
        private int _mPFRSqueezeCount_int;
        private int _opportunities_int;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.SmallBlind)
                return;

            // The enum is cast to short for this comparison.
            if (playerhand.FirstRaiserPositionType != (short)PositionType.MiddlePosition)
                return;

            if (playerhand.CouldSqueeze == false)
                return;

            // Interlocked makes each increment atomic, so hands processed on several threads at
            // once do not lose counts.
            Interlocked.Increment(ref _opportunities_int);

            if (playerhand.DidSqueeze == false)
                return;

            Interlocked.Increment(ref _mPFRSqueezeCount_int);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB Sqz vs MP Raiser"; }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB Sqz PFR MP Cld"; }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB Squeeze vs MP Raiser"; }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Squeeze; }
        }
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "0050.0000.1600"; }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Percentage of time you squeeze after a MP raise, where you had an opportunity to squeeze.";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "The total squeeze opportunities is " + _opportunities_int.ToString() + ". The total squeeze count is " + _mPFRSqueezeCount_int.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_opportunities_int > 0)
                {
                    // Example: 3 squeezes over 12 opportunities gives 0.25, a decimal fraction
                    // rather than 25. Multiplying by 1.0 leaves the value unchanged.
                    return ((decimal)_mPFRSqueezeCount_int * (decimal)1.0) / ((decimal)_opportunities_int);
                }
                else
                {
                    // With no opportunities the division is skipped, and decimal.MinValue is
                    // returned in place of a ratio.
                    return decimal.MinValue;
                }
            }
        }
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _opportunities_int;
            }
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


        #region Constructors

        /// <summary>
        /// Returns a new instance with both counters at zero, so accumulated counts are not carried
        /// over.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatSBSqzVsMPRaiser();
        }

        #endregion

    }
}
