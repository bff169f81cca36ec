/*
 * Relates how often a player raises preflop to how often they put money in voluntarily. Every
 * processed hand with DidPfr bumps one counter, and every hand with DidVpip bumps the other. Value
 * is their ratio. The counters are updated with Interlocked for concurrent calls. MouseOverText
 * shows both raw counts, and Clone returns a fresh instance with both counts at zero.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatPFRVPIP : StatBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The PFR count is taken before the VPIP early return, so a hand flagged DidPfr is
            // counted even when DidVpip is false. Moving the return above this check would change
            // that.
            if (playerhand.DidPfr)
            {
                Interlocked.Increment(ref pfrCount);
            }
            if (!playerhand.DidVpip)
            {
                return;
            }
            Interlocked.Increment(ref vpipCount);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "PFRvPIP";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "PFRvPIP";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "PFR/VPIP";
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
                return "003";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Pre Flop Raise Percentage vs. Voluntarily Put $ In Pot";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "PFR: " + pfrCount.ToString() + ", VPIP: " + vpipCount.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: 12 PFR hands against 30 VPIP hands gives 0.4. The two counters are
                // independent, so nothing here caps the ratio at 1. With no VPIP hands, the result
                // is decimal.MinValue instead of a division by zero.
                return (vpipCount > 0) ? (pfrCount * 1.0m) / vpipCount : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Matches the divisor used in Value.
                return vpipCount;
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatPFRVPIP();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatPFRVPIP()
        {
        }

        /// <summary>
        /// Both counters only grow, and nothing here resets them; a clean start comes from Clone.
        /// </summary>
        private int pfrCount;

        private int vpipCount;
    }
}
