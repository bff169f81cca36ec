/*
 * Measures how often a flop action string that opens with the check-raise prefix continues with
 * the fold pattern, reported as a percentage. Each call to ProcessPlayerHand may raise a shared
 * qualifying-hand count and, inside that same case, a fold count. Value divides one count by the
 * other, and MouseOverText shows both as integers. The remaining properties return constant labels
 * and settings. Clone hands out a new, empty counter rather than a copy of the totals.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatFlopCheckRaiseFoldOOP : StatBase
    {
        /// <summary>
        /// Hands that matched the fold prefix; it only grows inside the branch that also grows
        /// denominator, so it stays at or below denominator.
        /// </summary>
        private int numerator;
        /// <summary>
        /// Hands whose flop action string qualified as a check-raise spot.
        /// </summary>
        private int denominator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The action string must both begin with the check-raise prefix and have more than two
            // characters before the hand is counted at all.
            if (playerhand.FlopActionsString.StartsWith(HMConstants.CheckRaiseStart) && playerhand.FlopActionsString.Length > 2)
            {
                // Atomic increment, so concurrent calls to ProcessPlayerHand do not overwrite each
                // other's counts.
                System.Threading.Interlocked.Increment(ref this.denominator);
                if (playerhand.FlopActionsString.StartsWith(HMConstants.CheckRaiseFold))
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
                return HMConstants.FlopCheckRaiseFoldOOP;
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
                return HMConstants.FlopCheckRaiseFoldOOP;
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
                return HMConstants.HudFlopCheckRaiseFoldOOP;
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Concatenates constant text from HMConstants with the denominator count, then the
                // numerator count.
                return HMConstants.HudFlopCheckRaiseCallOOP + this.denominator.ToString() + HMConstants.HudCheckRaiseFoldOOP + this.numerator.ToString();
            }
        }

        public override Object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Example: 3 folds in 12 qualifying hands yields 0.25m; a zero denominator yields
                // decimal.MinValue instead of a division.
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
            // The new instance begins with both counters at zero.
            return new StatFlopCheckRaiseFoldOOP();
        }
    }
}
