/*
 * Computes how often the player in the small blind three-bets when the first raiser is one of the
 * current user's accounts, opening from early, middle, cutoff or button. ProcessPlayerHand passes
 * each hand through three guards, counts the chances that get through in total and the actual
 * three-bets in threeBetCount, and Value divides the two. Clone returns a fresh instance with zero
 * counts, so each clone starts its own tally.
 */
using System;

namespace SelvoLio.HM3 {

	public class StatThreeBetHeroRaiseFromSB : StatBase {
		int total;
		int threeBetCount;

		public override void ProcessPlayerHand(HM3PlayerHand/*!*/ playerhand) {
			// The user is identified by name, "_" and the site, so the same name on
			// another site does not match.
			if ( !PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + "_" + playerhand.PokerSite.ToString()) ) {
				return;
			} // end if
			// Blind-position opens are left out, because only these four first-raiser positions
			// pass.
			if ( playerhand.FirstRaiserPositionType != PositionType.EarlyPosition && playerhand.FirstRaiserPositionType != PositionType.MiddlePosition && playerhand.FirstRaiserPositionType != PositionType.Cutoff && playerhand.FirstRaiserPositionType != PositionType.Button ) {
				return;
			} // end if
			if ( playerhand.Position != PositionType.SmallBlind || !playerhand.CouldThreeBet ) {
				return;
			} // end if

			// This runs only after every guard has passed, so total is the number of three-bet
			// chances, and Interlocked keeps concurrent increments from being lost.
			System.Threading.Interlocked.Increment(ref total);

			// A chance counts as a three-bet only when the pre-flop action string begins with "R".
			if ( !playerhand.PreFlopActionsString.StartsWith("R") ) {
				return;
			} // end if

			System.Threading.Interlocked.Increment(ref threeBetCount);
		}

		public override string Header { get { return "statThreeBetSBHeader|53783501|3Bet SB"; } }
		public override string SearchTerms { get { return "statSearchTermThreeBetSBHeader|062790e3|3BetPFSB"; } }
		public override string UserStatname { get { return "statCaption2|9c899f79|Three Bet: SB"; } }
		public override StatCategories Category { get { return StatCategories.vsHero; } }
		public override string NumericalSortKey1 { get { return "11.1.1"; } }
		public override string HeaderMouseOverText { get { return "statThreeBetSBHero|5d01f43f|Three Bet of Raise from SB"; } }
		public override string MouseOverText { get { return "statTotal|2fbfad3d|Total: " + total + "statThreeBet|0ac647df|Three Bet: " + threeBetCount; } }
		/// <summary>
		/// For example, total 8 and threeBetCount 2 give 0.25m, and with total 0 Decimal.MinValue
		/// is returned instead of dividing by zero.
		/// </summary>
		public override Object Value { get { return total > 0 ? (Decimal)threeBetCount * 1.0m / total : Decimal.MinValue; } }
		public override Object Denominator { get { return total; } }

		public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

		public override Object Clone() {
			return new StatThreeBetHeroRaiseFromSB();
		} // end Clone
	} // end class StatThreeBetHeroRaiseFromSB
} // end namespace
