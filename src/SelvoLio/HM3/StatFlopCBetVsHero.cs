/*
 * Measures how often a non-hero player who reached a heads-up flop with the hero made a
 * continuation bet when one was possible. It uses the same counting scheme as
 * StatFlopCBetThreeBetPotVsHero but drops that stat's preflop filters. As a result, every hand
 * that stat counts is counted here too. The counters are updated per hand by ProcessPlayerHand and
 * read by the display properties.
 */
namespace SelvoLio.HM3 {
    using System.Threading;

    public class StatFlopCBetVsHero : StatBase {
        private int _denominator;
        private int _successes;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
            // All four conditions gate the denominator, and successes are counted only inside that
            // branch, so successes can never exceed the denominator.
            if (playerhand.NumberOfPlayersSawFlop == 2 && playerhand.MaxStreetSeenByOpponentHero > StreetType.Preflop && !playerhand.IsHero &&
                playerhand.FlopContinuationBetPossible) {
                Interlocked.Increment(ref this._denominator);
                if (playerhand.FlopContinuationBetMade) {
                    Interlocked.Increment(ref this._successes);
                }
            }
        }

        public override string Header { get { return Resources.StatFlopCBetVsHeroHeader; } }

        public override string SearchTerms { get { return Resources.StatFlopCBetVsHeroSearchTerms; } }

        public override string UserStatname { get { return Resources.StatFlopCBetVsHeroUserStatname; } }

        public override StatCategories Category { get { return StatCategories.vsHero; } }

        public override string NumericalSortKey1 { get { return Constants.SortKeyForUp; } }

        public override string HeaderMouseOverText { get { return Resources.StatFlopCBetVsHeroMouseOverHeader; } }

        /// <summary>
        /// Puts the denominator first, then the StatOver resource text, then the success count.
        /// </summary>
        public override string MouseOverText { get { return Resources.StatFlopCBetVsHeroMouseOver + this._denominator.ToString() + Resources.StatOver + this._successes.ToString(); } }

        public override object Value {
            get {
                // With 1 c-bet out of 5 qualifying hands this yields 0.2m. decimal.MinValue stands
                // for no qualifying hands.
                return this._denominator > 0 ? (decimal)this._successes * 1.0m / (this._denominator) : decimal.MinValue;
            }
        }

        public override object Denominator { get { return this._denominator; } }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone() {
            return new StatFlopCBetVsHero();
        }

        public StatFlopCBetVsHero() {
        }
    }
}
