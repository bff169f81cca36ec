/*
 * Measures how often the player three-bets when a current-user account opened from early position.
 * It follows the same guard-then-count path as the button stat and differs only in the opener
 * position it accepts, with Value giving the ratio of three-bets to chances.
 */
using System;

namespace SelvoLio.HM3 {

	public class StatThreeBetVsEPHero : StatBase {
		int total;
		int threeBetCount;

		public override void ProcessPlayerHand(HM3PlayerHand/*!*/ playerhand) {
			if ( !playerhand.CouldThreeBet ) {
				return;
			}
			// Only EarlyPosition passes here, so middle-position opens are not counted by this
			// stat.
			if ( playerhand.FirstRaiserPositionType != PositionType.EarlyPosition ) {
				return;
			}
			// The user key joins name, "_" and site, as in the other vsHero stats.
			if ( !PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + "_" + playerhand.PokerSite.ToString()) ) {
				return;
			}

			// Interlocked increments keep the tallies intact if hands are processed on several
			// threads.
			System.Threading.Interlocked.Increment(ref total);

			if ( playerhand.DidThreeBet ) {
				System.Threading.Interlocked.Increment(ref threeBetCount);
			}
		}

		public override string Header { get { return "statThreeBetVsEpHeader|0e234195|3bet vs EP"; } }
		public override string SearchTerms { get { return "statSearchTermThreeBetBtnHeader|0d5d6dca|3BetPFBTN"; } }
		public override string UserStatname { get { return "statCaption7|46a1c72a|Three Bet: EP"; } }
		public override StatCategories Category { get { return StatCategories.vsHero; } }
		public override string NumericalSortKey1 { get { return "18.1.1"; } }
		public override string HeaderMouseOverText { get { return "statThreeBetVsEpHero|5c0cd610|Three Bet vs EP"; } }
		public override string MouseOverText { get { return "statTotal|2fbfad3d|Total: " + total + "statThreeBetPremiumHands|8b4e1406|Three Bet Premium Hands: " + threeBetCount; } }
		/// <summary>
		/// For example, 1 three-bet in 4 chances gives 0.25m, and total 0 gives Decimal.MinValue.
		/// </summary>
		public override Object Value { get { return total > 0 ? (Decimal)threeBetCount * 1.0m / total : Decimal.MinValue; } }
		public override Object Denominator { get { return total; } }

		public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

		public override Object Clone() {
			// A new instance starts both counters at zero instead of copying this one's tallies.
			return new StatThreeBetVsEPHero();
		} // end Clone
	} // end class StatThreeBetVsEPHero
} // end namespace
