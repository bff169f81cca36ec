/*
 * Counts how often a player check-folds in the same hands that StatFlopCheckCallAsPFR counts as
 * qualifying. ProcessPlayerHand raises the denominator for each qualifying hand and the success
 * count when CheckFoldFlop is set. Value divides the two counters. The stat sits in the
 * SkippedCbet category and sorts with the down key.
 */
namespace SelvoLio.HM3 {
    using System;
    using System.Data.SQLite;
    using System.Threading;

    /// <summary>
    /// Counts check-folds on the flop out of position in hands where a c-bet was possible and the
    /// player's preflop action ended with a raise.
    /// </summary>
    public class StatFlopCheckFoldAsPFR : StatBase {
        private int _denominator;
        private int _successes;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
            // Only the last preflop character is tested against "R". The flop string must start
            // with the check action and be longer than one character, so a flop consisting only of
            // the check does not qualify.
            if (playerhand.FlopContinuationBetPossible && playerhand.PreFlopActionsString.EndsWith("R") && playerhand.FlopActionsString.StartsWith(Constants.CheckActionString) &&
                playerhand.FlopActionsString.Length > 1 && playerhand.OutOfPositionOnFlop) {
                // Interlocked keeps increments atomic if several threads process hands on this
                // instance.
                Interlocked.Increment(ref this._denominator);
                if (playerhand.CheckFoldFlop) {
                    Interlocked.Increment(ref this._successes);
                }
            }
        }

        public override string Header { get { return Resources.StatFlopCheckFoldAsPFRHeader; } }

        public override string SearchTerms { get { return Resources.StatFlopCheckFoldAsPFRSearchTerms; } }

        public override string UserStatname { get { return Resources.StatFlopCheckFoldAsPFRUserStatname; } }

        public override StatCategories Category { get { return StatCategories.SkippedCbet; } }

        public override string NumericalSortKey1 { get { return Constants.SortKeyForDown; } }

        public override string HeaderMouseOverText { get { return Resources.StatFlopCheckFoldAsPFRMouseOverHeader; } }

        /// <summary>
        /// Shows the qualifying count, then the check-fold count, using shared check-call and
        /// check-fold resource texts.
        /// </summary>
        public override string MouseOverText { get { return Resources.StatFlopCheckCallMouseOverNumberTimesY + this._denominator.ToString() + Resources.StatFlopCheckFoldMouseOverZ + this._successes.ToString(); } }

        public override object Value {
            get {
                // 2 check-folds out of 5 qualifying hands yields 0.4m. decimal.MinValue means
                // nothing qualified.
                return this._denominator > 0 ? (decimal)this._successes * 1.0m / (this._denominator) : decimal.MinValue;
            }
        }

        public override object Denominator { get { return this._denominator; } }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone() {
            // Returns a zeroed instance and does not copy tallies.
            return new StatFlopCheckFoldAsPFR();
        }

        public StatFlopCheckFoldAsPFR() {
        }
    }
}
