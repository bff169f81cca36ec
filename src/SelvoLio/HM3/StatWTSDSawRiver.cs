/*
 * Computes the showdown rate among hands in which the player saw the river, with no preflop or
 * position filter. ProcessPlayerHand updates a river counter and, inside it, a showdown counter.
 * Value divides the two, Denominator reports river hands, and Clone returns a fresh instance with
 * no counts.
 */
namespace SelvoLio.HM3
{
    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatWTSDSawRiver : StatBase
    {
        // ReSharper disable once InconsistentNaming
        private int _sawShowdown;
        private int _sawRiver;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands that never reached the river are ignored even if SawShowdown is set on them,
            // since the showdown check sits inside this branch.
            if (playerhand.SawRiver)
            {
                // Atomic increments keep totals exact under concurrent processing.
                Interlocked.Increment(ref _sawRiver);
                if (playerhand.SawShowdown)
                {
                    Interlocked.Increment(ref _sawShowdown);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "WTSDR"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "wwsdr wtsdr wwsdafterriver wtsdafterriver wtsdafterr wwsdafterr wwsdriver"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "WTSD (% of flops seen) after saw river"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Showdown; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "RiverSeen"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Went to Showdown Percent when saw the river"; }
        }

        public override string MouseOverText
        {
            // Lists showdowns over river hands, for example 7/9.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Hands wwsd + saw river: " + _sawShowdown + "/" + _sawRiver; }
        }

        public override object Value
        {
            // The denominator here is rivers seen: 7 showdowns from 9 rivers gives about 0.778m.
            // No rivers yields decimal.MinValue as an empty marker.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (_sawRiver > 0) ? ((decimal) _sawShowdown)*1.0m/((decimal) _sawRiver) : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Boxed int count of river hands, matching the second number in MouseOverText.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _sawRiver; }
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
            // Counters are not carried over.
            return new StatWTSDSawRiver();
        }
    }
}
