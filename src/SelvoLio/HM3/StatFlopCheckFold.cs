/*
 * Computes the share of flops where a player checked out of position, faced a bet and then folded.
 * ProcessPlayerHand bumps a denominator and a success counter for each hand, and the display
 * properties read them later. It pairs with StatFlopCheckCall, using the same entry test and a
 * different success flag.
 */
namespace SelvoLio.HM3 {
    using System.Data.SQLite;
    using System.Threading;

    public class StatFlopCheckFold : StatBase {
        private int _denominator;
        private int _successes;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
            // This test is identical to StatFlopCheckCall's, so both stats get the same
            // denominator from the same hands. Only the success flag differs.
            if (playerhand.CheckFlop && playerhand.OutOfPositionOnFlop && playerhand.FlopFacingBet) {
                Interlocked.Increment(ref this._denominator);
                if (playerhand.CheckFoldFlop) {
                    Interlocked.Increment(ref this._successes);
                }
            }
        }

        public override string Header { get { return Resources.StatFlopCheckFoldHeader; } }

        public override string SearchTerms { get { return Resources.StatFlopCheckFoldSearchTerms; } }

        public override string UserStatname { get { return Resources.StatFlopCheckFoldUserStatname; } }

        public override StatCategories Category { get { return StatCategories.Flop; } }

        /// <summary>
        /// Uses the down sort key, while the check-call stat uses the up key.
        /// </summary>
        public override string NumericalSortKey1 { get { return Constants.SortKeyForDown; } }

        public override string HeaderMouseOverText { get { return Resources.StatFlopCheckFoldMouseOverHeader; } }

        /// <summary>
        /// Reuses the check-call resource for the first label and its own check-fold resource
        /// before the success count.
        /// </summary>
        public override string MouseOverText { get { return Resources.StatFlopCheckCallMouseOverNumberTimesY + this._denominator.ToString() + Resources.StatFlopCheckFoldMouseOverZ + this._successes.ToString(); } }

        public override object Value {
            get {
                // Example: 3 folds out of 6 qualifying hands gives 0.5m. With no qualifying hands
                // it gives decimal.MinValue.
                return this._denominator > 0 ? (decimal)this._successes * 1.0m / (this._denominator) : decimal.MinValue;
            }
        }

        public override object Denominator { get { return this._denominator; } }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone() {
            // A new instance with zero counts, not a copy.
            return new StatFlopCheckFold();
        }

        public StatFlopCheckFold() {
        }
    }
}
