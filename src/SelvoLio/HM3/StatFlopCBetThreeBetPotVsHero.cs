/*
 * Counts how often an opponent of the hero made a flop continuation bet when one was possible, in
 * heads-up flops where someone three-bet preflop and no four-bet was faced or made. Each player
 * hand goes through ProcessPlayerHand, which may bump two shared counters. Value, Denominator and
 * MouseOverText read those counters afterwards. Clone hands back an instance whose counts start at
 * zero.
 */
namespace SelvoLio.HM3 {
    using System.Threading;

    public class StatFlopCBetThreeBetPotVsHero : StatBase {
        private int _denominator;
        private int _successes;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
            // Every clause must hold for the hand to count: exactly two players saw the flop, the
            // opponent-hero max street is past Preflop, the row is not the hero's, a c-bet was
            // possible, no four-bet was faced or made, the preflop action string is at most two
            // characters long, and a three-bettor name is present.
            if (playerhand.NumberOfPlayersSawFlop == 2 && playerhand.MaxStreetSeenByOpponentHero > StreetType.Preflop && !playerhand.IsHero &&
                playerhand.FlopContinuationBetPossible && !playerhand.FacingPreFlopFourBet && !playerhand.DidFourBet &&
                playerhand.PreFlopActionsString.Length <= 2 && playerhand.FirstThreeBetPlayerName != string.Empty &&
                !playerhand.FacingPreFlopFourBet && !playerhand.DidFourBet) {
                // Interlocked keeps each increment atomic when several threads feed hands to the
                // same instance.
                Interlocked.Increment(ref this._denominator);
                if (playerhand.FlopContinuationBetMade) {
                    Interlocked.Increment(ref this._successes);
                }
            }
        }

        public override string Header { get { return Resources.StatFlopCBetThreeBetPotVsHeroHeader; } }

        public override string SearchTerms { get { return Resources.StatFlopCBetThreeBetPotVsHeroSearchTerms; } }

        public override string UserStatname { get { return Resources.StatFlopCBetThreeBetPotVsHeroUserStatname; } }

        public override StatCategories Category { get { return StatCategories.vsHero; } }

        public override string NumericalSortKey1 { get { return Constants.SortKeyForUp; } }

        public override string HeaderMouseOverText { get { return Resources.StatFlopCBetThreeBetPotVsHeroMouseOverHeader; } }

        public override string MouseOverText { get { return Resources.StatFlopCBetThreeBetPotVsHeroMouseOver + this._denominator.ToString() + Resources.StatOver + this._successes.ToString(); } }

        public override object Value {
            get {
                // Example: 3 c-bets over 4 qualifying hands gives 0.75m. With no qualifying hands
                // it returns decimal.MinValue instead of dividing by zero.
                return this._denominator > 0 ? (decimal)this._successes * 1.0m / (this._denominator) : decimal.MinValue;
            }
        }

        public override object Denominator { get { return this._denominator; } }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone() {
            // The new instance does not carry over this one's counts.
            return new StatFlopCBetThreeBetPotVsHero();
        }

        public StatFlopCBetThreeBetPotVsHero() {
        }
    }
}
