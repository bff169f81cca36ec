/*
 * Counts big blind squeeze chances against a first raiser in the Cutoff, and how many of them were
 * taken. ProcessPlayerHand filters on Position, FirstRaiserPositionType and CouldSqueeze. It adds
 * to handsCount for each match and to resultsCount when DidSqueeze holds. Value, Denominator and
 * the text properties report those totals.
 */
using SelvoLio.HM3;
#region using directives
using System;
using System.Runtime.CompilerServices;
using System.Threading;
#endregion

namespace SelvoLio.HM2 {
    public class StatBBSqzVsCORaiser : StatBase {
        /// <summary>
        /// Never exceeds handsCount, because it is only incremented after handsCount within the
        /// same call.
        /// </summary>
        private int resultsCount;
        private int handsCount;
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
            if (playerhand.Position != PositionType.BigBlind) {
                return;
            }
            // The cast to short matches the type of FirstRaiserPositionType, so this compares
            // numeric enum values.
            if (playerhand.FirstRaiserPositionType != (short)PositionType.Cutoff) {
                return;
            }
            // Hands without a squeeze chance return here, leaving both counts unchanged.
            if (!playerhand.CouldSqueeze) {
                return;
            }
            // Interlocked makes each increment atomic, so parallel processing of hands keeps the
            // totals exact.
            Interlocked.Increment(ref this.handsCount);
            if (!playerhand.DidSqueeze) {
                return;
            }
            Interlocked.Increment(ref this.resultsCount);
        }

        public override string Header {
            get {
                return "SqzVsCO%";
            }
        }

        public override string SearchTerms {
            get {
                return "Sqz CO";
            }
        }

        public override string UserStatname {
            get {
                return "Squeeze CO %";
            }
        }

        public override StatCategories Category {
            get {
                return StatCategories.Squeeze;
            }
        }

        public override string NumericalSortKey1 {
            get {
                return "140X";
            }
        }

        public override string HeaderMouseOverText {
            get {
                return "Squeeze Vs CO Raiser % - click for details";
            }
        }

        public override string MouseOverText {
            get {
                return ("Hands: " + this.handsCount.ToString() + " | Results: " + this.resultsCount.ToString());
            }
        }

        public override object Value {
            get {
                // For example, 4 squeezes over 16 hands gives 0.25M. Zero hands give
                // Decimal.MinValue rather than a division error.
                return ((this.handsCount > 0) ? (Decimal)this.resultsCount * 1.0M / (Decimal)this.handsCount : Decimal.MinValue);
            }
        }

        public override object Denominator {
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
            // Creates an empty counter rather than a copy of the current totals.
            return new StatBBSqzVsCORaiser();
        }
    }
}
