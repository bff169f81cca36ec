/*
 * Measures the share of processed hands in which the player saw the river. ProcessPlayerHand
 * counts every hand in the total and counts hands with SawRiver set, with no filter on whether the
 * flop was seen. Value divides the seen count by the total, and Denominator returns the total. The
 * other members return fixed display data.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatSeenRiver : StatBase
    {
        private int _totalHands_int;
        private int _seenRiver_int;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The total takes every hand, including those that ended before the flop, and it
            // serves as the ratio's denominator.
            Interlocked.Increment(ref _totalHands_int);

            // This is incremented only after the total on the same call, so the seen count never
            // exceeds the total.
            if (playerhand.SawRiver)
                Interlocked.Increment(ref _seenRiver_int);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "River saw%"; }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "River"; }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Showdown Saw %"; }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.River; }
        }
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "0030.0000.0000"; }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Given you saw the flop, this is a percentage of time you saw the river."; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "The total hands is " + _totalHands_int.ToString() + ". The hands seen is " + _seenRiver_int.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_totalHands_int > 0)
                {
                    // Example: 120 rivers seen in 1000 hands gives 0.12.
                    return ((decimal)_seenRiver_int * (decimal)1.0) / ((decimal)_totalHands_int);
                }
                else
                {
                    // decimal.MinValue is returned while no hand has been processed.
                    return decimal.MinValue;
                }
            }
        }
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the hand total, the same value that Value divides by.
                return _totalHands_int;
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
        /// Clone returns a fresh instance, and counts from this one are not copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatSeenRiver();
        }

        #endregion

    }
}
