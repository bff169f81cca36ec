/*
 * Counts cutoff hands that faced one or more limpers, and how many of them had the player
 * voluntarily put money in (DidVpip). It reports that share as a percentage. Each hand passes once
 * through ProcessPlayerHand, which increments the counters atomically, and the getters derive the
 * ratio and sample size from them.
 */
using System.Threading;

namespace SelvoLio.HM3 {
    public class StatCOLVPIP : StatBase {

        private int numHandsLimpF;
        private int numHandsLimpF_raise;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
            // This filter has no stack-size exclusion, so every cutoff hand facing limpers enters
            // the denominator, short-stacked ones included.
            if (playerhand.Position != PositionType.Cutoff || (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper && playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers))
                return;
            Interlocked.Increment(ref numHandsLimpF);
            // Any voluntary entry, call or raise, satisfies DidVpip, so numHandsLimpF_raise counts
            // both.
            if (!playerhand.DidVpip)
                return;
            Interlocked.Increment(ref numHandsLimpF_raise);
        }

        public override string Header {
            get {
                return "F-Lmd: VC";
            }
        }
        public override string SearchTerms {
            get {
                return "COLVPIP";
            }
        }
        public override string UserStatname {
            get {
                return "CO LP VPIP";
            }
        }

        public override StatCategories Category {
            get {
                return StatCategories.vsLimpers;
            }
        }
        public override string NumericalSortKey1 {
            get {
                return "2";
            }
        }

        public override string HeaderMouseOverText {
            get {
                return "Eyed Limpers-Voluntarily Puts Cash in the Pot from CO%: (Raise or Call)";
            }
        }

        public override string MouseOverText {
            get {
                return "You Limped: " + numHandsLimpF + "\nnum Limped, and Called CO: " + numHandsLimpF_raise;
            }
        }
        /// <summary>
        /// For example, 5 VPIP hands out of 20 give 0.25. An empty sample returns decimal.MinValue,
        /// which callers can tell apart from 0.
        /// </summary>
        public override object Value {
            get {
                return numHandsLimpF > 0 ? ((decimal)numHandsLimpF_raise * 1.0m) / ((decimal)numHandsLimpF) : decimal.MinValue;
            }
        }
        /// <summary>
        /// Exposes the sample size behind Value.
        /// </summary>
        public override object Denominator {
            get {
                return numHandsLimpF;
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
        /// <summary>
        /// The clone starts with zeroed counters rather than copying this instance's counts.
        /// </summary>
        public override object Clone() {
            return new StatCOLVPIP();
        }
    }


}
