/*
 * Measures what share of a player's three-bets were made with hole cards containing one fixed
 * code. Hands with blank hole cards or no three-bet are skipped before total is incremented, so
 * Value is the number of hits over the three-bets with known cards.
 */
using System;

namespace SelvoLio.HM3 {

	public class StatThreeBetIsAA : StatBase {
		int total;
		int aaCount;

		public override void ProcessPlayerHand(HM3PlayerHand/*!*/ playerhand) {
			// Trimming before the check also skips hole cards made up only of whitespace.
			if ( String.IsNullOrEmpty(playerhand.HoleCards.Trim()) ) {
				return;
			} // end if. Empty HoleCards

			if ( !playerhand.DidThreeBet ) {
				return;
			} // end if. Did not three bet or did not have that option

			System.Threading.Interlocked.Increment(ref total);

			// This is a substring match, so the code may appear anywhere in HoleCards.
			if ( playerhand.HoleCards.Contains("'6HD4'") ) {
				System.Threading.Interlocked.Increment(ref aaCount);
				return;
			} // end if
		}

		public override string Header { get { return "statThreeBetAAHeader|1e1d20a9|3Bet AA"; } }
		public override string SearchTerms { get { return "statSearchTermThreeBetAAHeader|e6463dd4|3BetPFAA"; } }
		public override string UserStatname { get { return "statCaption3|58654b26|Three Bet: AA"; } }
		public override StatCategories Category { get { return StatCategories.ThreeBet; } }
		public override string NumericalSortKey1 { get { return "3.1.10"; } }
		public override string HeaderMouseOverText { get { return "statThreeBetAAHero|b516ad8c|Three Bet AA"; } }
		public override string MouseOverText { get { return "statTotal|2fbfad3d|Total: " + total + "statThreeBetAA|632e6014|Three Bet of AA: " + aaCount; } }
		/// <summary>
		/// With total 0, Decimal.MinValue is returned rather than dividing by zero, and for example
		/// 1 hit in 20 three-bets gives 0.05m.
		/// </summary>
		public override Object Value { get { return total > 0 ? (Decimal)aaCount * 1.0m / total : Decimal.MinValue; } }
		public override Object Denominator { get { return total; } }

		public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

		public override Object Clone() {
			return new StatThreeBetIsAA();
		} // end Clone
	} // end class StatThreeBetIsAA
} // end namespace
