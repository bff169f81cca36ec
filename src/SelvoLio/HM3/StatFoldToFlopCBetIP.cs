/*
 * Tallies hands that faced a flop continuation bet while CheckFlop was false, and how many of them
 * folded to it. ProcessPlayerHand raises the two counters for each hand, and Value, Denominator
 * and MouseOverText read them back.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3 {
	public class StatFoldToFlopCBetIP : StatBase {
		public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
			if (!playerhand.FacingFlopContinuationBet || playerhand.CheckFlop) {
				return;
			}
			// Interlocked keeps the counts exact if hands are processed on several threads. The
			// denominator rises before the fold test, so every qualifying hand counts whether or
			// not it folded.
			Interlocked.Increment(ref numOpenReraiseHands0);
			if (!playerhand.FoldedToFlopContinuationBet) {
				return;
			}
			Interlocked.Increment(ref numFold1);
		}

		public override string Header {
			get { return HM2019.strStatFoldToFlopCBetIP0; }
		}

		public override string SearchTerms {
			get { return HM2019.strStatFoldToFlopCBetIP1; }
		}

		public override string UserStatname {
			get { return HM2019.strStatFoldToFlopCBetIP2; }
		}

		public override StatCategories Category {
			get { return StatCategories.vsContinuationBet; }
		}

		public override string NumericalSortKey1 {
			get { return HM2019.strStatFoldToFlopCBetIP3; }
		}

		public override string HeaderMouseOverText {
			get { return HM2019.strStatFoldToFlopCBetIP4; }
		}

		public override string MouseOverText {
			get { return HM2019.strStatFoldToFlopCBetIP5 + numOpenReraiseHands0.ToString() + HM2019.strStatFoldToFlopCBetIP6 + numFold1.ToString(); }
		}

		public override object Value {
			// The result is a fraction, so 3 folds in 12 hands gives 0.25. With no qualifying
			// hands it returns Decimal.MinValue rather than dividing by zero.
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
		/// Gives a new instance with zeroed counters, so counts are not copied.
		/// </summary>
		public override Object Clone() { return new StatFoldToFlopCBetIP(); }
	}
}
