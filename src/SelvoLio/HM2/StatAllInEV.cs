/*
 * Averages the player's equity at the moment they went all-in over the processed all-in hands, and
 * reports it as a fraction. ProcessPlayerHand adds to a running equity sum and a hand count, using
 * atomic operations so parallel callers do not lose updates. Value divides the sum, scaled down by
 * 1000, by the count. The settings properties mark the result as an averaged percentage in the
 * all-in equity category.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatAllinEV : StatBase
    {
        // Fields
        private double equitySum;
        /// <summary>
        /// Number of all-in hands counted; the denominator of Value.
        /// </summary>
        private int allInCount;

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand qualifies only if it records a street on which the player went all-in and its
            // equity is not -1000; a hand failing either test changes nothing.
            if ((playerhand.StreetWentAllIn != StreetType.NoStreetType) && (playerhand.EquityPCTWhenAllin != -1000))
            {
                double current;
                Interlocked.Increment(ref this.allInCount);
                // The count is raised before this check, so negative equity still counts as a hand
                // but adds nothing to equitySum, lowering the average.
                if (playerhand.EquityPCTWhenAllin < 0d)
                {
                    return;
                }
                // Interlocked has no add for double, so the loop reads the sum, tries to swap in
                // sum plus this hand's equity, and retries if another thread changed it in
                // between.
                do
                {
                    current = this.equitySum;
                }
                while (current != Interlocked.CompareExchange(ref this.equitySum, current + playerhand.EquityPCTWhenAllin, current));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatAllinEV()
        {
            SelvoLio.Runtime.RuntimeInitializer.Initialize();
        }

        // Properties
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(92594);
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(92626);
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(92888);
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.AllInEquity;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(92946);
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(92956);
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Tooltip shows the unscaled equity sum followed by the all-in count.
                return (((tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93124) + this.equitySum.ToString()) + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93160)) + this.allInCount.ToString());
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.allInCount > 0)
                {
                    // The sum is divided by 1000 before averaging: two all-ins with equities 600
                    // and 400 give 1000 / 1000 / 2 = 0.5.
                    return ((decimal) this.equitySum / 1000.0M) / this.allInCount;
                }
                // With no counted all-ins there is no average, so decimal.MinValue is returned in
                // place of a division by zero.
                return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.allInCount;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // New instance with the sum and count at zero.
            return new StatAllinEV();
        }
    }
}
