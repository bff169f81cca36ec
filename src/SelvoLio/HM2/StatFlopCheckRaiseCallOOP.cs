/*
 * Counts how often a flop action string that opens with the check-raise prefix continues with the
 * call pattern, and exposes that share as a percentage stat. ProcessPlayerHand updates the two
 * counters for each player hand passed in. Value and MouseOverText read those counters. The other
 * properties return fixed labels and settings from HMConstants. Clone returns a fresh instance
 * whose counters start at zero, so counts are not carried into the copy.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatFlopCheckRaiseCallOOP : StatBase
    {
        /// <summary>
        /// Number of hands whose flop actions qualified as a check-raise spot; nothing in the class
        /// resets or lowers it.
        /// </summary>
        private int denominator;
        /// <summary>
        /// Qualifying hands that also matched the call prefix; it is only incremented inside the
        /// same branch as denominator, so it can never exceed it.
        /// </summary>
        private int numerator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand counts only when its flop action string starts with the check-raise prefix
            // and is longer than two characters; any other hand leaves both counters unchanged.
            if (playerhand.FlopActionsString.StartsWith(HMConstants.CheckRaiseStart) && playerhand.FlopActionsString.Length > 2)
            {
                // Interlocked makes the increment atomic, so hands processed on several threads at
                // once do not lose counts.
                System.Threading.Interlocked.Increment(ref this.denominator);
                if (playerhand.FlopActionsString.StartsWith(HMConstants.CheckRaiseCall))
                {
                    System.Threading.Interlocked.Increment(ref this.numerator);
                }
            }
            return;
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return HMConstants.FlopCheckRaiseCallOOP;
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return HMConstants.SearchTermsHudOrReports;
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return HMConstants.FlopCheckRaiseCallOOP;
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return StatCategories.Flop;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return HMConstants.Zero;
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return HMConstants.HudFlopCheckRaiseCallOOP;
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Joins fixed text from HMConstants with the raw integer counts, denominator first
                // and numerator second.
                return HMConstants.HudFlopCheckRaiseCallOOP + this.denominator.ToString() + HMConstants.HudFlopCheckRaiseCallOOP2 + this.numerator.ToString();
            }
        }

        public override Object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Example: 2 call matches out of 8 qualifying hands gives 0.25m; with no
                // qualifying hands decimal.MinValue is returned instead of dividing by zero.
                return (this.denominator > 0 ? (decimal)this.numerator * 1.0m / (decimal)this.denominator : decimal.MinValue);
            }
        }

        public override Object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return denominator;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return StatDataTypes.Percentage;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Object Clone()
        {
            // The copy starts from zero counts, not from this instance's current totals.
            return new StatFlopCheckRaiseCallOOP();
        }
    }
}
