/*
 * Measures what share of a player's three-bets, among hands with known hole cards, fall in a fixed
 * set of card codes. It uses the same guards and counting as StatThreeBetIsAA and differs only in
 * the matching test and its labels, with Value giving matches over three-bets.
 */
using System;

namespace SelvoLio.HM3 {

	public class StatThreeBetIsPremium : StatBase {
		int total;
		int premiumCount;

		public override void ProcessPlayerHand(HM3PlayerHand/*!*/ playerhand) {
			if ( String.IsNullOrEmpty(playerhand.HoleCards.Trim()) ) {
				return;
			} // end if. Empty HoleCards

			if ( !playerhand.DidThreeBet ) {
				return;
			} // end if. Did not three bet or did not have that option

			System.Threading.Interlocked.Increment(ref total);

			// Unlike the substring test in StatThreeBetIsAA, three codes must equal HoleCards
			// exactly, while the fourth is matched only as a prefix, so any cards beginning with
			// it count.
			if ( playerhand.HoleCards == "'6HD4'" || playerhand.HoleCards == "'5TD4'" || playerhand.HoleCards == "'5SD4'" || playerhand.HoleCards.StartsWith("'5Q'") ) {
				System.Threading.Interlocked.Increment(ref premiumCount);
				return;
			}
		}

		public override string Header { get { return "statThreeBetPremiumHeader|604724bd|3Bet Premium"; } }
		public override string SearchTerms { get { return "statSearchTermThreeBetPremiumHeader|e7a01284|3BetPFPremium"; } }
		public override string UserStatname { get { return "statCaption4|711a84ef|Three Bet: Premium"; } }
		public override StatCategories Category { get { return StatCategories.ThreeBet; } }
		/// <summary>
		/// This shares sort key "3.1.10" with StatThreeBetIsAA, so the key alone does not order
		/// these two stats.
		/// </summary>
		public override string NumericalSortKey1 { get { return "3.1.10"; } }
		public override string HeaderMouseOverText { get { return "statThreeBetPremiumHero|1f532fc8|Three Bet Premium Hands"; } }
		public override string MouseOverText { get { return "statTotal|2fbfad3d|Total: " + total + "statThreeBetPremiumHands|8b4e1406|Three Bet Premium Hands: " + premiumCount; } }
		/// <summary>
		/// For example, 3 matches out of 12 three-bets give 0.25m, and no three-bets gives
		/// Decimal.MinValue.
		/// </summary>
		public override Object Value { get { return total > 0 ? (Decimal)premiumCount * 1.0m / total : Decimal.MinValue; } }
		public override Object Denominator { get { return total; } }

		public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

		public override Object Clone() {
			return new StatThreeBetIsPremium();
		} // end Clone
	} // end class StatThreeBetIsPremium
} // end namespace
