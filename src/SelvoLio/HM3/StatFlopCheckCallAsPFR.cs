/*
 * Each player hand is passed to ProcessPlayerHand, which raises the denominator for qualifying
 * hands and the success count when CheckCallFlop is also set. Value then turns the two counters
 * into a fraction. The stat is filed under the SkippedCbet category and reuses the mouse-over
 * wording resources of StatFlopCheckCall. Clone starts a new instance with empty counts.
 */
namespace SelvoLio.HM3 {
    using System;
    using System.Data.SQLite;
    using System.Threading;

    /// <summary>
    /// Counts check-calls on the flop out of position in hands where a c-bet was possible and the
    /// player's preflop action ended with a raise.
    /// </summary>
    public class StatFlopCheckCallAsPFR : StatBase {
        private int _denominator;
        private int _successes;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
            // EndsWith("R") looks only at the last preflop action character, so earlier actions do
            // not matter. The flop string must begin with the check action and be longer than one
            // character, so a flop with only the check is left out.
            if (playerhand.FlopContinuationBetPossible && playerhand.PreFlopActionsString.EndsWith("R") && playerhand.FlopActionsString.StartsWith(Constants.CheckActionString) &&
                playerhand.FlopActionsString.Length > 1 && playerhand.OutOfPositionOnFlop) {
                // Interlocked makes concurrent calls on the same instance increment without losing
                // counts.
                Interlocked.Increment(ref this._denominator);
                if (playerhand.CheckCallFlop) {
                    Interlocked.Increment(ref this._successes);
                }
            }
        }

        public override string Header { get { return Resources.StatFlopCheckCallAsPFRHeader; } }

        public override string SearchTerms { get { return Resources.StatFlopCheckCallAsPFRSearchTerms; } }

        public override string UserStatname { get { return Resources.StatFlopCheckCallAsPFRUserStatname; } }

        public override StatCategories Category { get { return StatCategories.SkippedCbet; } }

        public override string NumericalSortKey1 { get { return Constants.SortKeyForUp; } }

        public override string HeaderMouseOverText { get { return Resources.StatFlopCheckCallAsPFRMouseOverHeader; } }

        /// <summary>
        /// Same layout as StatFlopCheckCall: the qualifying count, then the check-call count.
        /// </summary>
        public override string MouseOverText { get { return Resources.StatFlopCheckCallMouseOverNumberTimesY + this._denominator.ToString() + Resources.StatFlopCheckCallMouseOverZ + this._successes.ToString(); } }

        public override object Value {
            get {
                // 4 check-calls out of 10 qualifying hands gives 0.4m. decimal.MinValue is
                // returned when nothing qualified.
                return this._denominator > 0 ? (decimal)this._successes * 1.0m / (this._denominator) : decimal.MinValue;
            }
        }

        public override object Denominator { get { return this._denominator; } }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone() {
            // The clone starts from zero and does not copy counts.
            return new StatFlopCheckCallAsPFR();
        }

        public StatFlopCheckCallAsPFR() {
        }
    }
}
