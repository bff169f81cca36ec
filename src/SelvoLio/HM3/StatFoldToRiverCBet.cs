/*
 * Tracks hands facing a river continuation bet and how many folded to it, reported as a
 * folds-per-hand fraction in the vsContinuationBet category. It has no position or pot filter, so
 * its hand set contains those of the river IP and three-bet pot stats.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3 {
	public class StatFoldToRiverCBet : StatBase {
		public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
			if (!playerhand.FacingRiverContinuationBet) {
				return;
			}
			// Atomic increments let one instance take hands from several threads. The hand count
			// moves first, so hands that did not fold are counted too.
			Interlocked.Increment(ref numOpenReraiseHands1);
			if (!playerhand.FoldedToRiverContinuationBet) {
				return;
			}
			Interlocked.Increment(ref numFold0);
		}

		public override string Header {
			get { return HM2019.strStatFoldToRiverCBet0; }
		}

		public override string SearchTerms {
			get { return HM2019.strStatFoldToRiverCBet1; }
		}

		public override string UserStatname {
			get { return HM2019.strStatFoldToRiverCBet2; }
		}

		public override StatCategories Category {
			get { return StatCategories.vsContinuationBet; }
		}

		public override string NumericalSortKey1 {
			get { return HM2019.strStatFoldToRiverCBet3; }
		}

		public override string HeaderMouseOverText {
			get { return HM2019.strStatFoldToRiverCBet4; }
		}

		public override string MouseOverText {
			get { return HM2019.strStatFoldToRiverCBet5 + numOpenReraiseHands1.ToString() + HM2019.strStatFoldToRiverCBet6 + numFold0.ToString(); }
		}

		public override object Value {
			// 2 folds of 8 gives 0.25, and an empty sample yields Decimal.MinValue.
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
		/// Clone starts over at zero rather than copying counts.
		/// </summary>
		public override Object Clone() { return new StatFoldToRiverCBet(); }
	}
}
