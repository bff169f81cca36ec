/*
 * Measures how often the player three-bets against a cutoff open by a current-user account,
 * leaving out hands where the player's calling cost reaches their whole stack. The cost in cents
 * is worked out first, then the position, option and user guards apply before the two counters are
 * incremented, and Value gives three-bets over chances.
 */
using System;

namespace SelvoLio.HM3 {

	public class StatThreeBetVsCOHero : StatBase {
		int total;
		int threeBetCount;

		public override void ProcessPlayerHand(HM3PlayerHand/*!*/ playerhand) {
			// The amount starts afresh each hand, so nothing carries over from the previous one.
			long handCallAmountInCents = playerhand.PreFlopCallAmountInCents;

			if ( playerhand.Position == PositionType.BigBlind || playerhand.CouldThreeBet ) {
				// One big blind, in cents, is added when the player is in the big blind or could
				// three-bet, and the (int) cast drops any fraction of a cent.
				handCallAmountInCents += (int)(playerhand.HandBigBlindSize * 100);
			}
			// The stack is scaled to cents to match, so for example a call of 300 plus a 0.50
			// blind gives 350, a 3.00 stack gives 300, and because 350 >= 300 the hand is skipped.
			if ( (Decimal)handCallAmountInCents >= playerhand.StackSize * 100 ) {
				return;
			}
			if ( playerhand.FirstRaiserPositionType != PositionType.Cutoff ) {
				return;
			}
			if ( !playerhand.CouldThreeBet ) {
				return;
			}
			if ( !PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + "_" + playerhand.PokerSite.ToString()) ) {
				return;
			}

			// Interlocked keeps the tallies intact if hands are processed on several threads.
			System.Threading.Interlocked.Increment(ref total);

			if ( playerhand.DidThreeBet ) {
				System.Threading.Interlocked.Increment(ref threeBetCount);
			}
		}

		public override string Header { get { return "statThreeBetVsCoHeader|b370e04e|3bet vs Co"; } }
		public override string SearchTerms { get { return "statSearchTermThreeBetBtnHeader|0d5d6dca|3BetPFBTN"; } }
		public override string UserStatname { get { return "statCaption6|926ade1f|Three Bet: Co"; } }
		public override StatCategories Category { get { return StatCategories.vsHero; } }
		public override string NumericalSortKey1 { get { return "18.1.1"; } }
		public override string HeaderMouseOverText { get { return "statThreeBetVsCoHero|7470d49c|Three Bet vs Cutoff"; } }
		public override string MouseOverText { get { return "statTotal|2fbfad3d|Total: " + total + "statThreeBetPremiumHands|8b4e1406|Three Bet Premium Hands: " + threeBetCount; } }
		/// <summary>
		/// Zero chances yields Decimal.MinValue rather than a division by zero, and for example 2
		/// three-bets in 10 chances give 0.2m.
		/// </summary>
		public override Object Value { get { return total > 0 ? (Decimal)threeBetCount * 1.0m / total : Decimal.MinValue; } }
		public override Object Denominator { get { return total; } }

		public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

		public override Object Clone() {
			return new StatThreeBetVsCOHero();
		} // end Clone
	} // end class StatThreeBetVsCOHero
} // end namespace
