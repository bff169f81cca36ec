/*
 * Tracks cutoff hands where the player, having raised, then faced a squeeze. It counts how often
 * the preflop action string starts with HeroHandString.CUTOFF_RESQUEEZE_RAISE. Hands where stack
 * sizes rule out a four-bet are excluded from both counts. So are all-in hands whose action string
 * equals HeroHandString.ALLIN_CASH. ProcessPlayerHand updates the counters atomically, and the
 * getters turn them into a percentage and sample size.
 */
using System.Threading;

namespace SelvoLio.HM3 {
    public class StatCOReraiseSqueezeAsRaiser : StatBase {

        private int numHandsReRaiseSqueezePType_asSqueezer;
        private int numHandsReRaiseSqueeze_rerasie_this_opp;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
            // The all-in exclusion compares against HeroHandString.ALLIN_CASH, a different
            // constant from the caller-side squeeze stat, and applies only when both parts are
            // true.
            if (!playerhand.FacingSqueezeAsRaiser || (playerhand.AllInOnPreFlop && playerhand.PreFlopActionsString == HeroHandString.ALLIN_CASH) || playerhand.Position != PositionType.Cutoff || playerhand.No4BetPossibleDueToStackSizes)
                return;
            Interlocked.Increment(ref numHandsReRaiseSqueezePType_asSqueezer);
            // This is a prefix match on the action string; the numerator is reached only after the
            // denominator was incremented, so it never exceeds it.
            if (!playerhand.PreFlopActionsString.StartsWith(HeroHandString.CUTOFF_RESQUEEZE_RAISE))
                return;
            Interlocked.Increment(ref numHandsReRaiseSqueeze_rerasie_this_opp);
        }

        public override string Header {
            get {
                return "Sq-RR-CO";
            }
        }
        public override string SearchTerms {
            get {
                return "COReRaiseSqZRaiser";
            }
        }
        public override string UserStatname {
            get {
                return "CO SQZ RR"; //CO 3Bet Squeeze Preflop ReR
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
                return "3Bet Pushed: SQZ Over 2 Raises in Early Position (2 Players to Act Before you)%";
            }
        }

        public override string MouseOverText {
            get {
                return "CO Hands 2Raise: " + numHandsReRaiseSqueezePType_asSqueezer + "\nReRaiseSqueeze Hands: " + numHandsReRaiseSqueeze_rerasie_this_opp;
            }
        }
        public override object Value {
            get {
                // For example, 3 reraises out of 6 squeezes faced give 0.5; with no squeezes
                // faced, decimal.MinValue is returned.
                return numHandsReRaiseSqueezePType_asSqueezer > 0 ? ((decimal)numHandsReRaiseSqueeze_rerasie_this_opp * 1.0m) / ((decimal)numHandsReRaiseSqueezePType_asSqueezer) : decimal.MinValue;
            }
        }
        public override object Denominator {
            get {
                return numHandsReRaiseSqueezePType_asSqueezer;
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
        /// The clone starts from zero counts.
        /// </summary>
        public override object Clone() {
            return new StatCOReraiseSqueezeAsRaiser();
        }
    }


}
