/*
 * Measures how often a button player who reaches a preflop limp outcome in an unraised pot
 * limp-raises. Hands flagged No3BetPossibleDueToStackSizes are left out of both counts.
 * ProcessPlayerHand fills samples_ and matches_, and the Value, Denominator and MouseOverText
 * properties are derived from them.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatLimpRaiseBTNPct : StatBase
    {
        private int samples_;
        private int matches_;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Skipping hands where stack sizes make a re-raise impossible keeps those hands out of
            // the denominator entirely.
            if ((playerhand.PreflopLimpCall || playerhand.PreflopLimpFold || playerhand.PreflopLimpRaise) && !playerhand.No3BetPossibleDueToStackSizes)
            {
                if (playerhand.FacingUnraisedPotPreflop && (playerhand.Position == PositionType.Button))
                {
                    // The increment is atomic, so parallel hand processing cannot lose counts.
                    System.Threading.Interlocked.Increment(ref this.samples_);
                        
                    // Only a limp-raise counts as a match; limp-calls and limp-folds add to
                    // samples alone.
                    if (playerhand.PreflopLimpRaise)
                    {
                        System.Threading.Interlocked.Increment(ref this.matches_);
                    }
                }
            }
        }

        public override String Header => "LR(BTN)";
        public override String SearchTerms => this.Header;
        public override String UserStatname => "LimpReraise, BTN";
        public override StatCategories Category => StatCategories.Limp;
        public override String NumericalSortKey1 => "Limp[15]";
        public override String HeaderMouseOverText => this.UserStatname + Utils.SampleSizeOverlay;

        public override String MouseOverText => "Raises: " + this.matches_ + " / " + this.samples_;

        /// <summary>
        /// Example: 2 limp-raises in 40 samples yields 0.05. With zero samples, Decimal.MinValue is
        /// returned rather than dividing by zero.
        /// </summary>
        public override Object Value => this.samples_ > 0 ? (Decimal)this.matches_ * 1.0m / (Decimal)this.samples_ : Decimal.MinValue;
        public override Object Denominator => this.samples_;

        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        /// <summary>
        /// Clone gives a fresh instance with zero counts instead of copying this one's totals.
        /// </summary>
        public override System.Object Clone() { return new StatLimpRaiseBTNPct(); }
    }
}
