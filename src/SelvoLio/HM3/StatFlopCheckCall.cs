/*
 * Computes the share of flops where a player checked out of position, then faced a bet, and went
 * on to call. ProcessPlayerHand updates a denominator and a success counter for each hand, and
 * Value, Denominator and MouseOverText read them later. Clone returns a fresh zeroed instance.
 */
namespace SelvoLio.HM3 {
    using System.Data.SQLite;
    using System.Threading;

    public class StatFlopCheckCall : StatBase {
        private int _denominator;
        private int _successes;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
            // The denominator needs all three flags. CheckCallFlop is examined only inside this
            // branch, so a check-call flag on a hand that fails these tests is ignored.
            if (playerhand.CheckFlop && playerhand.OutOfPositionOnFlop && playerhand.FlopFacingBet) {
                Interlocked.Increment(ref this._denominator);
                if (playerhand.CheckCallFlop) {
                    Interlocked.Increment(ref this._successes);
                }
            }
        }

        public override string Header { get { return Resources.StatFlopCheckCallHeader; } }

        public override string SearchTerms { get { return Resources.StatFlopCheckCallSearchTerms; } }

        public override string UserStatname { get { return Resources.StatFlopCheckCallUserStatname; } }

        public override StatCategories Category { get { return StatCategories.Flop; } }

        public override string NumericalSortKey1 { get { return Constants.SortKeyForUp; } }

        public override string HeaderMouseOverText { get { return Resources.StatFlopCheckCallMouseOverHeader; } }

        /// <summary>
        /// Shows the qualifying count first and the check-call count second, each after its own
        /// resource text.
        /// </summary>
        public override string MouseOverText { get { return Resources.StatFlopCheckCallMouseOverNumberTimesY + this._denominator.ToString() + Resources.StatFlopCheckCallMouseOverZ + this._successes.ToString(); } }

        public override object Value {
            get {
                // For example, 2 check-calls out of 8 qualifying hands returns 0.25m. With zero
                // hands it returns decimal.MinValue.
                return this._denominator > 0 ? (decimal)this._successes * 1.0m / (this._denominator) : decimal.MinValue;
            }
        }

        public override object Denominator { get { return this._denominator; } }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone() {
            // Returns an instance with zeroed tallies, not a copy of this one's counts.
            return new StatFlopCheckCall();
        }

        public StatFlopCheckCall() {
        }
    }
}
