/*
 * Counts every hand passed to it, with no filtering. Each ProcessPlayerHand call adds exactly one,
 * atomically, so concurrent calls on one instance do not lose increments. Value exposes the raw
 * count. Denominator is null because the stat is a plain count and not a ratio. The Sum aggregator
 * and the Count data type mark it that way, unlike the Average/Percentage ratio stats next to it.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM2
{
    public class StatTotalHands : StatBase
    {
        /// <summary>
        /// Number of ProcessPlayerHand calls seen by this instance. It starts at zero, and only
        /// Interlocked.Increment changes it.
        /// </summary>
        private int handCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Nothing on the hand is inspected, so it is counted even if every flag is false.
            Interlocked.Increment(ref this.handCount);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(409440);
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(409466);
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(409534);
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.General;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(409560);
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(409568);
            }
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
                // Boxed int, not a decimal. With no hands processed it is 0, not the
                // decimal.MinValue that the ratio stats return.
                return (object)this.handCount;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Null because no divisor applies to a plain count.
                return (object)null;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Sum matches a count that can simply be added across instances.
                return StatAggregators.Sum;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Count;
            }
        }

        /// <summary>
        /// Gives a new instance starting at zero. The current handCount is not carried into the
        /// clone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return (object)new StatTotalHands();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatTotalHands()
        {
        }
    }
}
