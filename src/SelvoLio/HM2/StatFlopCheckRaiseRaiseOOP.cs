/*
 * Tracks the share of flop action strings with the check-raise prefix that continue with the raise
 * pattern, as a percentage stat. ProcessPlayerHand updates a qualifying count and a raise count
 * for each hand. Value and MouseOverText are computed from those two integers. The other
 * properties are constants from HMConstants, and Clone yields an empty counter.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatFlopCheckRaiseRaiseOOP : StatBase
    {
        private int denominator;
        private int numerator;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only action strings that start with the check-raise prefix and are longer than two
            // characters count toward either total.
            if (playerhand.FlopActionsString.StartsWith(HMConstants.CheckRaiseStart) && playerhand.FlopActionsString.Length > 2)
            {
                System.Threading.Interlocked.Increment(ref this.denominator);
                // The raise count is only checked after the hand has already been added to the
                // denominator, so numerator never exceeds denominator.
                if (playerhand.FlopActionsString.StartsWith(HMConstants.checkRaiseRaise))
                {
                    System.Threading.Interlocked.Increment(ref this.numerator);
                }
            }
            return;
        }

        public override string Header
        {
            get {
                return HMConstants.FlopCheckRaiseRaiseOOP;
            }
        }

        public override string SearchTerms
        {
            get {
                return HMConstants.SearchTermsHudOrReports;
            }
        }

        public override string UserStatname
        {
            get {
                return HMConstants.FlopCheckRaiseRaiseOOP;
            }
        }

        public override StatCategories Category
        {
            get {
                return StatCategories.Flop;
            }
        }

        public override string NumericalSortKey1
        {
            get {
                return HMConstants.Zero;
            }
        }

        public override string HeaderMouseOverText
        {
            get {
                return HMConstants.HudFlopCheckRaiseRaiseOOP;
            }
        }

        public override string MouseOverText
        {
            get {
                // Hover text is fixed HMConstants text with the denominator count, then the
                // numerator count, appended.
                return HMConstants.HudFlopCheckRaiseCallOOP + this.denominator.ToString() + HMConstants.HudCheckRaiseRaiseOOP + this.numerator.ToString();
            }
        }

        public override Object Value
        {
            get {
                // Example: 1 raise in 4 qualifying hands returns 0.25m, while zero qualifying
                // hands returns decimal.MinValue.
                return (this.denominator > 0 ? (decimal)this.numerator * 1.0m / (decimal)this.denominator : decimal.MinValue);
            }
        }

        public override Object Denominator
        {
            get {
                return denominator;
            }
        }

        public override StatAggregators Aggregator
        {
            get {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            get {
                return StatDataTypes.Percentage;
            }
        }


        public override Object Clone()
        {
            // Counts are not copied, so the clone starts at zero.
            return new StatFlopCheckRaiseRaiseOOP();
        }
    }
}
