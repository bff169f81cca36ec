/*
 * Adds up each qualifying tournament hand's ICMDifference into one running double and reports the
 * total as a summed currency stat. ProcessPlayerHand skips cash hands, hands without tournament
 * data and tables with more than ten seats. It adds with a compare-and-swap loop, so concurrent
 * calls on one instance do not lose updates. The other overrides return fixed metadata, including
 * a tourney-only filter and the Tournament category.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;
using SelvoLio;

namespace SelvoLio.HM2
{
    public class StatICMWinningsDifference : StatBase
    {
        
        /// <summary>
        /// Running total of ICM differences. It starts at 0.0 and only ProcessPlayerHand changes
        /// it.
        /// </summary>
        private double icmDifferenceSum;


        /// <summary>
        /// Tells the framework to apply this stat to tournament hands only. ProcessPlayerHand also
        /// checks IsTourney itself.
        /// </summary>
        public override StatCashTourneyFilter CashTourneyFilter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCashTourneyFilter.TourneyOnly;
            }
        }

        
        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Stops early for non-tournament hands and for missing TourneyData before
            // TournamentSeats is read. Tables of 11 or more seats are excluded, while exactly 10
            // still counts.
            if ((!playerhand.IsTourney) || (playerhand.TourneyData == null) || (playerhand.TourneyData.TournamentSeats > 10)) return;

            var oldvalue = 0.0;
            var newvalue = 0.0;
            // Interlocked has no Add for double, so the loop reads the sum, computes the new value
            // and swaps it in only if the sum is unchanged. Otherwise it retries with the fresh
            // value. Example: sum 1.5 and ICMDifference 0.25 store 1.75.
            do
            {
                oldvalue = icmDifferenceSum;
                newvalue = oldvalue + (double)playerhand.ICMDifference;
            }
            while (oldvalue != Interlocked.CompareExchange(ref icmDifferenceSum, newvalue, oldvalue));
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247732);
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247754);
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247944);
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.Tournament;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247982);
            }
        }
        
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247998);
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
                // Returns the boxed running total, which is 0.0 when no qualifying hand has been
                // seen.
                return icmDifferenceSum;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Summing fits because the value is a plain total with no Denominator.
                return StatAggregators.Sum;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Currency;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a new instance with a zero total; the accumulated sum is not copied.
            return new StatICMWinningsDifference();
        }

        /// <summary>
        /// The field default of 0.0 is the starting total, so nothing needs initialising.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatICMWinningsDifference()
        {
        }

    }

}
