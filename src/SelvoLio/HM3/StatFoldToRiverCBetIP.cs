/*
 * Restricts the river continuation bet fold tally to hands where CheckRiver is false, following
 * the flop IP stat one street later. ProcessPlayerHand raises the counters, and Value, Denominator
 * and MouseOverText report them.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3 {
	public class StatFoldToRiverCBetIP : StatBase {
		public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
			// A hand with CheckRiver set is skipped even if it faced the bet.
			if (!playerhand.FacingRiverContinuationBet || playerhand.CheckRiver) {
				return;
			}
			// The increment is atomic and comes before the fold test, so the denominator counts
			// every qualifying hand.
			Interlocked.Increment(ref numOpenReraiseHands1);
			if (!playerhand.FoldedToRiverContinuationBet) {
				return;
			}
			Interlocked.Increment(ref numFold0);
		}

		public override string Header {
			get { return HM2019.strStatFoldToRiverCBetIP0; }
		}

		public override string SearchTerms {
			get { return HM2019.strStatFoldToRiverCBetIP1; }
		}

		public override string UserStatname {
			get { return HM2019.strStatFoldToRiverCBetIP2; }
		}

		public override StatCategories Category {
			get { return StatCategories.vsContinuationBet; }
		}

		public override string NumericalSortKey1 {
			get { return HM2019.strStatFoldToRiverCBetIP3; }
		}

		public override string HeaderMouseOverText {
			get { return HM2019.strStatFoldToRiverCBetIP4; }
		}

		public override string MouseOverText {
			get { return HM2019.strStatFoldToRiverCBetIP5 + numOpenReraiseHands1.ToString() + HM2019.strStatFoldToRiverCBetIP6 + numFold0.ToString(); }
		}

		public override object Value {
			// 3 folds of 6 gives 0.5; with no hands it returns Decimal.MinValue instead of
			// dividing by zero.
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
		/// Returns an instance with zeroed counts.
		/// </summary>
		public override Object Clone() { return new StatFoldToRiverCBetIP(); }
	}
}
