/*
 * Computes how often the big blind squeezes when the first raiser was on the Button. A hand
 * qualifies only if the player is in the big blind, the stack-size flag allows a three-bet,
 * FirstRaiserPositionType matches Button and CouldSqueeze is true. Each qualifying hand raises
 * handsCount, and DidSqueeze hands raise resultsCount too; Value reports their ratio.
 */
using SelvoLio.HM3;
#region using directives
using System;
using System.Runtime.CompilerServices;
using System.Threading;
#endregion

namespace SelvoLio.HM2 {
    public class StatBBSqzVsBTNRaiser : StatBase {
        private int resultsCount;
        /// <summary>
        /// Denominator of the ratio; it counts only hands that pass all four filters.
        /// </summary>
        private int handsCount;
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
            if (playerhand.Position != PositionType.BigBlind) {
                return;
            }
            // Hands flagged as having no possible three-bet because of stack sizes are dropped
            // before the position check, so they never enter the denominator.
            if (playerhand.No3BetPossibleDueToStackSizes) {
                return;
            }
            // FirstRaiserPositionType is compared against the enum value cast to short, so the two
            // must share numeric values.
            if (playerhand.FirstRaiserPositionType != (short)PositionType.Button) {
                return;
            }
            // CouldSqueeze gates the denominator, so hands without a squeeze chance do not dilute
            // the ratio.
            if (!playerhand.CouldSqueeze) {
                return;
            }
            Interlocked.Increment(ref this.handsCount);
            if (!playerhand.DidSqueeze) {
                return;
            }
            Interlocked.Increment(ref this.resultsCount);
        }

        public override string Header {
            get {
                return "SqzVsBTN%";
            }
        }

        public override string SearchTerms {
            get {
                return "Sqz BTN";
            }
        }

        public override string UserStatname {
            get {
                return "Squeeze BTN %";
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
                return "Squeeze Vs BTN Raiser % - click for details";
            }
        }

        public override string MouseOverText {
            get {
                return ("Hands: " + this.handsCount.ToString() + " | Results: " + this.resultsCount.ToString());
            }
        }

        public override object Value {
            get {
                // For example, 1 squeeze in 20 qualifying hands gives 0.05M. Decimal.MinValue
                // means no hands yet.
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
            // New instance at zero; the counts are not copied.
            return new StatBBSqzVsBTNRaiser();
        }
    }
}
