/*
 * Measures the share of processed hands in which the player saw the flop. ProcessPlayerHand has no
 * filter: every hand passed in raises the total, and hands with SawFlop set also raise the seen
 * count. Value divides the two and Denominator returns the total. The other members return fixed
 * labels, category and sort key.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatSeenFlop : StatBase
    {
        private int _totalHands_int;
        private int _seenFlop_int;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Every call counts, so the total is the number of hands given to this instance.
            Interlocked.Increment(ref _totalHands_int);

            // The seen count rises only alongside a total increment, so it never passes the total
            // and the ratio stays between 0 and 1.
            if (playerhand.SawFlop)
                Interlocked.Increment(ref _seenFlop_int);

        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Flop saw%"; }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Flop"; }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Flop Saw %"; }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Flop; }
        }
        public override string NumericalSortKey1
        {
            // This is the same sort key string as StatSeenRiver uses.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "0030.0000.0000"; }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Given you played a hand, this is a percentage of time you saw the flop."; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "The total hands is " + _totalHands_int.ToString() + ". The hands seen is " + _seenFlop_int.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_totalHands_int > 0)
                {
                    // Example: 250 flops seen out of 1000 hands gives 0.25.
                    return ((decimal)_seenFlop_int * (decimal)1.0) / ((decimal)_totalHands_int);
                }
                else
                {
                    // With no hands yet, decimal.MinValue is returned instead of dividing by zero.
                    return decimal.MinValue;
                }
            }
        }
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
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
        /// Returns a new instance with both counters at zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatSeenFlop();
        }

        #endregion

    }
}
