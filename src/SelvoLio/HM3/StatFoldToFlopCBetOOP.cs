/*
 * Keeps the same tally as the flop IP stat but only for hands where CheckFlop is true, so the two
 * stats split the hands facing that bet between them. Counters are raised in ProcessPlayerHand and
 * read by Value, Denominator and MouseOverText.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3 {
	public class StatFoldToFlopCBetOOP : StatBase {
		public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
			// Both conditions must hold, facing the bet and CheckFlop true; any other hand leaves
			// the counters untouched.
			if (!playerhand.FacingFlopContinuationBet || !playerhand.CheckFlop) {
				return;
			}
			Interlocked.Increment(ref numOpenReraiseHands0);
			if (!playerhand.FoldedToFlopContinuationBet) {
				return;
			}
			Interlocked.Increment(ref numFold1);
		}

		public override string Header {
			get { return HM2019.strStatFoldToFlopCBetOOP0; }
		}

		public override string SearchTerms {
			get { return HM2019.strStatFoldToFlopCBetOOP1; }
		}

		public override string UserStatname {
			get { return HM2019.strStatFoldToFlopCBetOOP2; }
		}

		public override StatCategories Category {
			get { return StatCategories.vsContinuationBet; }
		}

		public override string NumericalSortKey1 {
			get { return HM2019.strStatFoldToFlopCBetOOP3; }
		}

		public override string HeaderMouseOverText {
			get { return HM2019.strStatFoldToFlopCBetOOP4; }
		}

		public override string MouseOverText {
			get { return HM2019.strStatFoldToFlopCBetOOP5 + numOpenReraiseHands0.ToString() + HM2019.strStatFoldToFlopCBetOOP6 + numFold1.ToString(); }
		}

		public override object Value {
			// Folds over bets faced, so 5 of 20 gives 0.25; Decimal.MinValue marks an empty
			// sample.
			get { return numOpenReraiseHands0 > 0 ? ((Decimal)numFold1 * 1.0M / (Decimal)numOpenReraiseHands0) : Decimal.MinValue; }
		}

		public override object Denominator {
			get { return numOpenReraiseHands0; }
		}

		public override StatAggregators Aggregator {
			get { return StatAggregators.Average; }
		}

		public override StatDataTypes DataType {
			get { return StatDataTypes.Percentage; }
		}

		private Int32 numOpenReraiseHands0;
		private Int32 numFold1;

		/// <summary>
		/// Returns a fresh instance with zero counts, not a copy.
		/// </summary>
		public override Object Clone() { return new StatFoldToFlopCBetOOP(); }
	}
}
