/*
 * Tracks cutoff hands where the player, having called, then faced a squeeze. It counts how often
 * the preflop action string starts with HeroHandString.CUTOFF_RESQUEEZE_CALL. Hands where stack
 * sizes rule out a four-bet are kept out of both counts. So are all-in hands whose action string
 * equals HeroHandString.ALLIN_REASON_CASH. Counters are bumped with Interlocked so parallel
 * processing keeps accurate totals, and the getters derive the percentage and sample size from
 * them.
 */
using System.Threading;

namespace SelvoLio.HM3 {
    public class StatCOReraiseSqueezeAsCaller : StatBase {

        private int numHandsCallingSqueezeFacedFromAbove;
        private int numHandsCallingSqueezeFacedFrom_callOrRaise;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
            // The all-in exclusion needs both parts: an all-in hand with a different action
            // string, or a non-all-in hand with that string, still passes this check.
            if (!playerhand.FacingSqueezeAsCaller || (playerhand.AllInOnPreFlop && playerhand.PreFlopActionsString == HeroHandString.ALLIN_REASON_CASH) || playerhand.Position != PositionType.Cutoff || playerhand.No4BetPossibleDueToStackSizes)
                return;
            Interlocked.Increment(ref numHandsCallingSqueezeFacedFromAbove);
            // This is a prefix match, so any action string beginning with the constant counts,
            // whatever follows it.
            if (!playerhand.PreFlopActionsString.StartsWith(HeroHandString.CUTOFF_RESQUEEZE_CALL))
                return;
            Interlocked.Increment(ref numHandsCallingSqueezeFacedFrom_callOrRaise);
        }

        public override string Header {
            get {
                return "Sq-CC-CO";
            }
        }
        public override string SearchTerms {
            get {
                return "COReRaiseSqZCaller";
            }
        }
        public override string UserStatname {
            get {
                return "CO SQZ CCer"; //CO Answer Squeeze Preflop by going back over the top
            }
        }

        public override StatCategories Category {
            get {
                return StatCategories.vsSqueezer;
            }
        }
        public override string NumericalSortKey1 {
            get {
                return "7";
            }
        }

        public override string HeaderMouseOverText {
            get {
                return "Two Raises: Call SQZ Over Caller in Pos1 or Pos2 (2 Players to Act Before)%";
            }
        }

        public override string MouseOverText {
            get {
                return "CO hands 2Raise: " + numHandsCallingSqueezeFacedFromAbove + "\nCallSqueeze Hands: " + numHandsCallingSqueezeFacedFrom_callOrRaise;
            }
        }
        public override object Value {
            get {
                // For example, 2 matching hands out of 8 squeezes faced give 0.25.
                // decimal.MinValue stands for no sample.
                return numHandsCallingSqueezeFacedFromAbove > 0 ? ((decimal)numHandsCallingSqueezeFacedFrom_callOrRaise * 1.0m) / ((decimal)numHandsCallingSqueezeFacedFromAbove) : decimal.MinValue;
            }
        }
        public override object Denominator {
            // Exposes the number of qualifying squeeze hands behind Value.
            get {
                return numHandsCallingSqueezeFacedFromAbove;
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
        /// Returns a new instance with zeroed counters, not a copy of the current totals.
        /// </summary>
        public override object Clone() {
            return new StatCOReraiseSqueezeAsCaller();
        }
    }
}
