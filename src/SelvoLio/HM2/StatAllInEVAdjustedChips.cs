/*
 * Totals a tournament player's chip results, with each qualifying all-in hand counted at its
 * ExpectedAllInEarningsForHand instead of the amount actually won. ProcessPlayerHand sends each
 * tournament hand down one of two paths. A qualifying all-in hand adds to the expected and actual
 * all-in totals and to a count. Every other tournament hand adds its net amount to the non-all-in
 * total. Value adds the expected all-in earnings to the non-all-in winnings, while the actual
 * all-in winnings appear only in the tooltip. The totals are doubles updated through
 * compare-exchange loops, so parallel callers do not lose updates.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatAllInEVAdjustedChips : StatBase
    {
        // Fields
        private double expectedAllInEarnings;
        /// <summary>
        /// Net amount won on every tournament hand that did not qualify as an all-in, including
        /// all-in hands whose equity is -1000.
        /// </summary>
        private double nonAllInWinnings;
        /// <summary>
        /// What the qualifying all-in hands actually returned; shown in the tooltip but not used by
        /// Value.
        /// </summary>
        private double allInActualWinnings;
        /// <summary>
        /// Number of qualifying all-in hands; shown only in the tooltip.
        /// </summary>
        private int allInCount;

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Cash-game hands are ignored altogether, which matches the TourneyOnly filter below.
            if (!playerhand.IsTourney)
            {
                return;
            }
            // Same qualifying test as the all-in equity stat; a matching hand takes the all-in
            // path and returns before reaching the non-all-in total.
            if ((playerhand.StreetWentAllIn != StreetType.NoStreetType) && (playerhand.EquityPCTWhenAllin != -1000))
            {
                double expectedCurrent;
                double actualCurrent;
                Interlocked.Increment(ref this.allInCount);
                // Each double total is updated by reading it, trying a CompareExchange with the
                // new sum, and retrying if another thread wrote first; the two totals are updated
                // one after the other, not as a single step.
                do
                {
                    expectedCurrent = this.expectedAllInEarnings;
                }
                while (expectedCurrent != Interlocked.CompareExchange(ref this.expectedAllInEarnings, expectedCurrent + (double) playerhand.ExpectedAllInEarningsForHand, expectedCurrent));
                do
                {
                    actualCurrent = this.allInActualWinnings;
                }
                while (actualCurrent != Interlocked.CompareExchange(ref this.allInActualWinnings, actualCurrent + (double) playerhand.NetAmountWon, actualCurrent));
                return;
            }
            // Reached only by tournament hands without a qualifying all-in; NetAmountWon is
            // converted to double and added in the same way.
            double nonAllInCurrent;
            do
            {
                nonAllInCurrent = this.nonAllInWinnings;
            }
            while (nonAllInCurrent != Interlocked.CompareExchange(ref this.nonAllInWinnings, nonAllInCurrent + (double) playerhand.NetAmountWon, nonAllInCurrent));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatAllInEVAdjustedChips()
        {
            SelvoLio.Runtime.RuntimeInitializer.Initialize();
        }

        // Properties
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93196);
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93238);
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93356);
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
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93380);
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93390);
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Tooltip lists the non-all-in winnings, expected all-in earnings, all-in count
                // and actual all-in winnings, with the three doubles all formatted by the same
                // format string.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93476) + this.nonAllInWinnings.ToString(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93522)) + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93536) + this.expectedAllInEarnings.ToString(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93522)) + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93594) + this.allInCount.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93602) + this.allInActualWinnings.ToString(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93522));
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The int cast truncates toward zero: 1500 non-all-in plus 800.6 expected gives
                // 2300.6, reported as 2300.
                return (int) (this.expectedAllInEarnings + this.nonAllInWinnings);
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // There is no denominator; with Sum aggregation the value is a total, not a rate.
                return null;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Sum;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Chips;
            }
        }

        public override StatCashTourneyFilter CashTourneyFilter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCashTourneyFilter.TourneyOnly;
            }
        }

        public override CurrencyType CurrencyType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Always reports Chips, whatever the setter passed down to the base class.
                return SelvoLio.CurrencyType.Chips;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.CurrencyType = value;
            }
        }

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // New instance with all totals and the count at zero.
            return new StatAllInEVAdjustedChips();
        }
    }
}
