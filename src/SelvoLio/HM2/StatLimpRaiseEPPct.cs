/*
 * Computes the limp-raise rate for early-position players who reach a preflop limp outcome in an
 * unraised pot. Hands flagged No3BetPossibleDueToStackSizes are skipped. ProcessPlayerHand counts
 * qualifying hands in samples_ and limp-raises in matches_. Value turns the pair into a fraction,
 * and MouseOverText shows the raw counts.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatLimpRaiseEPPct : StatBase
    {
        private int samples_;
        private int matches_;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands without one of the three limp outcomes, or where a re-raise was impossible,
            // change neither counter.
            if ((playerhand.PreflopLimpCall || playerhand.PreflopLimpFold || playerhand.PreflopLimpRaise) && !playerhand.No3BetPossibleDueToStackSizes)
            {
                if (playerhand.FacingUnraisedPotPreflop && (playerhand.Position == PositionType.EarlyPosition))
                {
                    // Interlocked makes the increment atomic so concurrent updates are not lost.
                    System.Threading.Interlocked.Increment(ref this.samples_);
                        
                    if (playerhand.PreflopLimpRaise)
                    {
                        System.Threading.Interlocked.Increment(ref this.matches_);
                    }
                }
            }
        }

        public override String Header => "LR(EP)";
        public override String SearchTerms => this.Header;
        public override String UserStatname => "LimpReraise, EP";
        public override StatCategories Category => StatCategories.Limp;
        public override String NumericalSortKey1 => "Limp[12]";
        public override String HeaderMouseOverText => this.UserStatname + Utils.SampleSizeOverlay;

        public override String MouseOverText => "Raises: " + this.matches_ + " / " + this.samples_;

        /// <summary>
        /// Example: 1 raise in 8 samples yields 0.125. With no samples, Decimal.MinValue is
        /// returned instead of dividing by zero.
        /// </summary>
        public override Object Value => this.samples_ > 0 ? (Decimal)this.matches_ * 1.0m / (Decimal)this.samples_ : Decimal.MinValue;
        public override Object Denominator => this.samples_;

        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        /// <summary>
        /// Clone yields a new stat with zeroed counters and does not carry over the tallies.
        /// </summary>
        public override System.Object Clone() { return new StatLimpRaiseEPPct(); }
    }
}
