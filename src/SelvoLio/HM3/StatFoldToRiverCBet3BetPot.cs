/*
 * Narrows the river continuation bet fold tally to hands whose preflop involved a three-bet but no
 * four-bet, filed under ThreeBetPots. Only the entry condition differs from the plain river stat;
 * the counters, Value and tooltip work the same way.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3 {
	public class StatFoldToRiverCBet3BetPot : StatBase {
		public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
			// A hand counts only if all of these hold. It faces a river continuation bet. It faced
			// or made a three-bet, or could three-bet with PreFlopActionsString exactly "R". It
			// faced and made no four-bet, and it has at most two preflop action characters. For
			// example, "R" with CouldThreeBet passes, while "RRC" fails on length.
			if (! playerhand.FacingRiverContinuationBet || ! (playerhand.FacingPreFlopThreeBet || playerhand.DidThreeBet || ((playerhand.CouldThreeBet && playerhand.PreFlopActionsString == "R") )) || playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2) {
				return;
			}
			Interlocked.Increment(ref numOpenReraiseHands1);
			if (!playerhand.FoldedToRiverContinuationBet) {
				return;
			}
			Interlocked.Increment(ref numFold0);
		}

		public override string Header {
			get { return HM2019.strStatFoldToRiverCBet3BetPot0; }
		}

		public override string SearchTerms {
			get { return HM2019.strStatFoldToRiverCBet3BetPot1; }
		}

		public override string UserStatname {
			get { return HM2019.strStatFoldToRiverCBet3BetPot2; }
		}

		public override StatCategories Category {
			get { return StatCategories.ThreeBetPots; }
		}

		public override string NumericalSortKey1 {
			get { return HM2019.strStatFoldToRiverCBet3BetPot3; }
		}

		public override string HeaderMouseOverText {
			get { return HM2019.strStatFoldToRiverCBet3BetPot4; }
		}

		public override string MouseOverText {
			get { return HM2019.strStatFoldToRiverCBet3BetPot5 + numOpenReraiseHands1.ToString() + HM2019.strStatFoldToRiverCBet6 + numFold0.ToString(); }
		}

		public override object Value {
			// Gives the fraction of counted hands that folded, or Decimal.MinValue when none were
			// counted.
			get { return numOpenReraiseHands1 > 0 ? ((Decimal)numFold0 * 1.0M / (Decimal)numOpenReraiseHands1) : Decimal.MinValue; }
		}

		public override object Denominator {
			get { return numOpenReraiseHands1; }
		}

		public override StatAggregators Aggregator {
			get { return StatAggregators.Average; }
		}

		public override StatDataTypes DataType {
			get { return StatDataTypes.Percentage; }
		}

		private Int32 numOpenReraiseHands1;
		private Int32 numFold0;

		public override Object Clone() { return new StatFoldToRiverCBet3BetPot(); }
	}
}
