/*
 * Measures how often a player starts their preflop action with a raise. Each processed hand that
 * is playable and not limited by stack sizes counts as an opportunity. Of those, hands whose
 * preflop action string begins with 'R' also count as raises. Both counters are bumped with
 * Interlocked, so concurrent calls do not drop increments. Value divides the two, and Clone starts
 * a new instance at zero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatPFR : StatBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand that fails any of these three checks is skipped entirely, so it counts toward
            // neither the denominator nor the raise tally.
            if (!playerhand.IsHandPlayable || playerhand.NoPfrPossibleDueToStackSizes || playerhand.No3BetPossibleDueToStackSizes)
            {
                return;
            }
            Interlocked.Increment(ref opportunities);
            // Only the first action decides: "RC" counts as a raise, while "CR" is an opportunity
            // without one. The raise is tallied only after the opportunity, so raises cannot
            // exceed opportunities.
            if (!playerhand.PreFlopActionsString.StartsWith("R"))
            {
                return;
            }
            Interlocked.Increment(ref raises);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "PFR";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Pre-Flop raise percentage";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Opportunities: " + opportunities.ToString() + ", Raised: " + raises.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: 7 raises in 20 opportunities gives 0.35. With no opportunities,
                // decimal.MinValue is returned instead of dividing by zero.
                return (opportunities > 0) ? (raises * 1.0m) / opportunities : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return opportunities;
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.PFR;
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

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "PFR,NumBet1";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatPFR();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatPFR()
        {
        }

        private int opportunities;

        private int raises;
    }
}
