/*
 * Measures, among big blind hands facing a single Raiser where CouldThreeBet is true, the share
 * whose PreflopActionsString starts with "3". Hands that pass all three filters add to handsCount,
 * and those with the leading "3" also add to resultsCount. Value turns the pair into a ratio, and
 * Clone gives a new instance at zero.
 */
using SelvoLio.HM3;
#region using directives
using System;
using System.Runtime.CompilerServices;
using System.Threading;
#endregion

namespace SelvoLio.HM2 {
    public class StatBBRSRPFR : StatBase {
        private int handsCount;
        /// <summary>
        /// Always at most handsCount, since it is only incremented after handsCount for the same
        /// hand.
        /// </summary>
        private int resultsCount;
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
            if (playerhand.Position != PositionType.BigBlind) {
                return;
            }
            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser) {
                return;
            }
            // Hands where CouldThreeBet is false are left out of the denominator entirely rather
            // than counted as misses.
            if (!playerhand.CouldThreeBet) {
                return;
            }
            Interlocked.Increment(ref this.handsCount);
            // Only the start of the string is tested. An actions string beginning with "3" counts
            // as a result; any other leaves the hand in handsCount alone.
            if (!playerhand.PreflopActionsString.StartsWith("3")) {
                return;
            }
            Interlocked.Increment(ref this.resultsCount);
        }

        public override string Header {
            get {
                return "BB RSRPFR";
            }
        }

        public override string SearchTerms {
            get {
                return "BB RSRPFR";
            }
        }

        public override string UserStatname {
            get {
                return "";
            }
        }

        public override StatCategories Category {
            get {
                return StatCategories.vsOneRaiser;
            }
        }

        public override string NumericalSortKey1 {
            get {
                return "900X";
            }
        }

        public override string HeaderMouseOverText {
            get {
                return "BB RSRPFR - click for details";
            }
        }

        public override string MouseOverText {
            get {
                return ("Hands: " + this.handsCount.ToString() + " | Results: " + this.resultsCount.ToString());
            }
        }

        public override object Value {
            get {
                // For example, 2 results over 8 hands yields 0.25M. Decimal.MinValue marks an
                // empty sample.
                return ((this.handsCount > 0) ? (Decimal)this.resultsCount * 1.0M / (Decimal)this.handsCount : Decimal.MinValue);
            }
        }

        public override object Denominator {
            // The boxed int count of hands that the ratio is based on.
            get {
                return handsCount;
            }
        }

        public override StatAggregators Aggregator {
            get {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType {
            get {
                return StatDataTypes.Percentage;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone() {
            // Fresh instance; the counts of this one are not carried over.
            return new StatBBRSRPFR();
        }
    }
}
