/*
 * Measures how often a small-blind player who reaches one of the three preflop limp outcomes in an
 * unraised pot ends with a limp-fold. ProcessPlayerHand adds each qualifying hand to samples_ and
 * each limp-fold to matches_. Value, Denominator and MouseOverText all read those two counters.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatLimpFoldSBPct : StatBase
    {
        private int samples_;
        private int matches_;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only hands with a limp-call, limp-fold or limp-raise qualify; any other hand leaves
            // both counters unchanged.
            if ((playerhand.PreflopLimpCall || playerhand.PreflopLimpFold || playerhand.PreflopLimpRaise))
            {
                if (playerhand.FacingUnraisedPotPreflop && (playerhand.Position == PositionType.SmallBlind))
                {
                    // Interlocked keeps the counts exact if hands are processed on several threads
                    // at once.
                    System.Threading.Interlocked.Increment(ref this.samples_);
                        
                    // Matches are counted only inside the sample branch, so matches_ never exceeds
                    // samples_.
                    if (playerhand.PreflopLimpFold)
                    {
                        System.Threading.Interlocked.Increment(ref this.matches_);
                    }
                }
            }
        }

        public override String Header => "LF(SB)";
        public override String SearchTerms => this.Header;
        public override String UserStatname => "LimpFold, SB";
        public override StatCategories Category => StatCategories.Limp;
        public override String NumericalSortKey1 => "Limp[3]";
        public override String HeaderMouseOverText => this.UserStatname + Utils.SampleSizeOverlay;

        public override String MouseOverText => "Folds: " + this.matches_ + " / " + this.samples_;

        /// <summary>
        /// Example: 3 folds in 12 samples gives 0.25. With no samples, Decimal.MinValue is returned
        /// instead of dividing by zero.
        /// </summary>
        public override Object Value => this.samples_ > 0 ? (Decimal)this.matches_ * 1.0m / (Decimal)this.samples_ : Decimal.MinValue;
        public override Object Denominator => this.samples_;

        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        /// <summary>
        /// Returns a new instance with zeroed counters; the tallies are not copied.
        /// </summary>
        public override System.Object Clone() { return new StatLimpFoldSBPct(); }
    }
}
