/*
 * Counts big blind hands where PreflopActionFacingPlayer is RaiserPlusCallers, and how many of
 * those had DidVPIP true, then reports the ratio. ProcessPlayerHand runs once per hand and only
 * increments the two counters. The display properties and Value read the counters afterwards, and
 * Clone starts a new pair at zero.
 */
using SelvoLio.HM3;
#region using directives
using System;
using System.Runtime.CompilerServices;
using System.Threading;
#endregion

namespace SelvoLio.HM2 {
    public class StatBBRSCLVPIP : StatBase {
        /// <summary>
        /// Number of qualifying hands. It only grows, and Value divides by it.
        /// </summary>
        private int handsCount;
        /// <summary>
        /// Incremented only after handsCount for the same hand, so it never exceeds handsCount and
        /// Value stays between 0 and 1.
        /// </summary>
        private int resultsCount;
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
            if (playerhand.Position != PositionType.BigBlind) {
                return;
            }
            // Both filters must pass before anything is counted, so hands outside this spot leave
            // the ratio untouched.
            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers) {
                return;
            }
            // Interlocked makes each increment atomic, so hands processed on several threads at
            // once are not lost from the count.
            Interlocked.Increment(ref this.handsCount);
            if (!playerhand.DidVPIP) {
                return;
            }
            Interlocked.Increment(ref this.resultsCount);
        }

        public override string Header {
            get {
                return "BB RSCLVPIP";
            }
        }

        public override string SearchTerms {
            get {
                return "BB RSCLVPIP";
            }
        }

        public override string UserStatname {
            get {
                return "";
            }
        }

        public override StatCategories Category {
            get {
                return StatCategories.vsSqueezer;
            }
        }

        public override string NumericalSortKey1 {
            get {
                return "900X";
            }
        }

        public override string HeaderMouseOverText {
            get {
                return "BB RSCLVPIP - click for details";
            }
        }

        public override string MouseOverText {
            get {
                return ("Hands: " + this.handsCount.ToString() + " | Results: " + this.resultsCount.ToString());
            }
        }

        public override object Value {
            get {
                // With 3 results in 12 hands this gives 0.25M. With no hands it returns
                // Decimal.MinValue instead of dividing by zero.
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
            // Returns a new instance with both counters at zero rather than copying the current
            // counts.
            return new StatBBRSCLVPIP();
        }
    }
}
