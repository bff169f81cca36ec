/*
 * Tracks big blind hands where PreflopActionFacingPlayer is a single Raiser, and the fraction of
 * them in which DidVPIP holds. Every such hand increments handsCount, and VPIP hands also
 * increment resultsCount, both through Interlocked. Value, Denominator and MouseOverText read
 * those totals, and Clone yields an empty counter.
 */
using SelvoLio.HM3;
#region using directives
using System;
using System.Runtime.CompilerServices;
using System.Threading;
#endregion

namespace SelvoLio.HM2 {
    public class StatBBRSRVPIP : StatBase {
        private int handsCount;
        /// <summary>
        /// Incremented only after handsCount for the same hand, so the ratio cannot exceed 1.
        /// </summary>
        private int resultsCount;
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
            if (playerhand.Position != PositionType.BigBlind) {
                return;
            }
            // Only Raiser passes this check, so a hand classified as RaiserPlusCallers is excluded
            // here.
            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser) {
                return;
            }
            // Atomic increment, so concurrent ProcessPlayerHand calls do not drop counts.
            Interlocked.Increment(ref this.handsCount);
            if (!playerhand.DidVPIP) {
                return;
            }
            Interlocked.Increment(ref this.resultsCount);
        }

        public override string Header {
            get {
                return "BB RSRVPIP";
            }
        }

        public override string SearchTerms {
            get {
                return "BB RSRVPIP";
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
                return "BB RSRVPIP - click for details";
            }
        }

        public override string MouseOverText {
            get {
                // Shows the raw totals, for example "Hands: 12 | Results: 3", alongside the ratio
                // that Value computes.
                return ("Hands: " + this.handsCount.ToString() + " | Results: " + this.resultsCount.ToString());
            }
        }

        public override object Value {
            get {
                // Division happens only when handsCount is positive; zero hands return
                // Decimal.MinValue.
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
            // Starts from zero counts instead of copying this instance's totals.
            return new StatBBRSRVPIP();
        }
    }
}
