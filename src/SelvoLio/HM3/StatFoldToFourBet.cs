/*
 * Counts hands facing a preflop four-bet and, among them, those that folded to it, and exposes the
 * fold share as Value. It applies no extra filter, and its tooltip text puts the fold count before
 * the hand count.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3 {
	public class StatFoldToFourBet : StatBase {
		public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
			if (!playerhand.FacingPreFlopFourBet) {
				return;
			}
			// The increment is atomic and comes before the fold test, so the denominator includes
			// hands that continued as well as folds.
			Interlocked.Increment(ref numOpenReraiseHands1);
			if (!playerhand.FoldedToPreFlopFourBet) {
				return;
			}
			Interlocked.Increment(ref numFold0);
		}

		public override string Header {
			get { return HM2019.strStatFoldToFourBet0; }
		}

		public override string SearchTerms {
			get { return HM2019.strStatFoldToFourBet1; }
		}

		public override string UserStatname {
			get { return HM2019.strStatFoldToFourBet2; }
		}

		public override StatCategories Category {
			get { return StatCategories.vsFourBetPlus; }
		}

		public override string NumericalSortKey1 {
			get { return HM2019.strStatFoldToFourBet3; }
		}

		public override string HeaderMouseOverText {
			get { return HM2019.strStatFoldToFourBet4; }
		}

		public override string MouseOverText {
			get { return HM2019.strStatFoldToFourBet5 + numFold0.ToString() + HM2019.strStatFoldToFourBet6 + numOpenReraiseHands1.ToString(); }
		}

		public override object Value {
			// 1 fold in 4 four-bets faced gives 0.25, and zero hands gives Decimal.MinValue.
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

		/// <summary>
		/// Returns a new instance with empty counters.
		/// </summary>
		public override Object Clone() { return new StatFoldToFourBet(); }
	}
}
