/*
 * Reports the share of big blind squeeze opportunities taken when the first raiser sat in
 * EarlyPosition. Each processed hand passes the position, first-raiser and CouldSqueeze checks in
 * turn. Passing hands increment handsCount, and those with DidSqueeze also increment resultsCount.
 * Value divides the two for display as a Percentage, with Aggregator set to Average.
 */
using SelvoLio.HM3;
#region using directives
using System;
using System.Runtime.CompilerServices;
using System.Threading;
#endregion

namespace SelvoLio.HM2 {
    public class StatBBSqzVsEPRaiser : StatBase {
        private int resultsCount;
        /// <summary>
        /// Hands that passed every filter; used as Denominator and as the divisor of Value.
        /// </summary>
        private int handsCount;
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
            if (playerhand.Position != PositionType.BigBlind) {
                return;
            }
            // Only EarlyPosition as first raiser qualifies; other raiser positions return without
            // counting.
            if (playerhand.FirstRaiserPositionType != (short)PositionType.EarlyPosition) {
                return;
            }
            if (!playerhand.CouldSqueeze) {
                return;
            }
            Interlocked.Increment(ref this.handsCount);
            // A qualifying hand without DidSqueeze stays in handsCount only, which lowers the
            // ratio.
            if (!playerhand.DidSqueeze) {
                return;
            }
            Interlocked.Increment(ref this.resultsCount);
        }

        public override string Header {
            get {
                return "SqzVsEP%";
            }
        }

        public override string SearchTerms {
            get {
                return "Sqz EP";
            }
        }

        public override string UserStatname {
            get {
                return "Squeeze EP %";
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
                return "Squeeze Vs EP Raiser % - click for details";
            }
        }

        public override string MouseOverText {
            get {
                // Plain text of the raw totals, for example "Hands: 16 | Results: 4".
                return ("Hands: " + this.handsCount.ToString() + " | Results: " + this.resultsCount.ToString());
            }
        }

        public override object Value {
            // Returns 0.25M for 4 results in 16 hands. With handsCount at 0 it returns
            // Decimal.MinValue.
            get {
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
            // Yields an instance at zero; this one's counts stay with it.
            return new StatBBSqzVsEPRaiser();
        }
    }
}
