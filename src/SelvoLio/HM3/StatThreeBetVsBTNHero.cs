/*
 * Measures how often the player three-bets when a current-user account opened from the button.
 * Hands are rejected when the player had no three-bet option, when the opener was in another
 * position, or when the opener is not the user. The remaining hands add to total, those where the
 * player three-bet also add to threeBetCount, and Value reports their ratio.
 */
using System;

namespace SelvoLio.HM3 {

	public class StatThreeBetVsBTNHero : StatBase {
		int total;
		int threeBetCount;

		public override void ProcessPlayerHand(HM3PlayerHand/*!*/ playerhand) {
			// This is checked first so that total counts only real three-bet chances, and the
			// cheap field tests run before the user lookup.
			if ( !playerhand.CouldThreeBet ) {
				return;
			}
			if ( playerhand.FirstRaiserPositionType != PositionType.Button ) {
				return;
			}
			// Same user key as the other vsHero stats: name, "_", then the site.
			if ( !PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + "_" + playerhand.PokerSite.ToString()) ) {
				return;
			}

			System.Threading.Interlocked.Increment(ref total);

			// Unlike the small-blind stat, the three-bet is read from DidThreeBet rather than from
			// the action string.
			if ( playerhand.DidThreeBet ) {
				System.Threading.Interlocked.Increment(ref threeBetCount);
			}
		}

		public override string Header { get { return "statThreeBetBtnHeader|62050204|3Bet BTN"; } }
		public override string SearchTerms { get { return "statSearchTermThreeBetBtnHeader|0d5d6dca|3BetPFBTN"; } }
		public override string UserStatname { get { return "statCaption5|d384f1ee|Three Bet: BTN"; } }
		public override StatCategories Category { get { return StatCategories.vsHero; } }
		public override string NumericalSortKey1 { get { return "18.1.1"; } }
		public override string HeaderMouseOverText { get { return "statThreeBetVsBtnHero|7333c322|Three Bet vs BTN"; } }
		public override string MouseOverText { get { return "statTotal|2fbfad3d|Total: " + total + "statThreeBetPremiumHands|8b4e1406|Three Bet Premium Hands: " + threeBetCount; } }
		/// <summary>
		/// For example, 5 three-bets from 20 chances give 0.25m, and no chances gives
		/// Decimal.MinValue.
		/// </summary>
		public override Object Value { get { return total > 0 ? (Decimal)threeBetCount * 1.0m / total : Decimal.MinValue; } }
		public override Object Denominator { get { return total; } }

		public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

		public override Object Clone() {
			return new StatThreeBetVsBTNHero();
		} // end Clone
	} // end class StatThreeBetVsBTNHero
} // end namespace
