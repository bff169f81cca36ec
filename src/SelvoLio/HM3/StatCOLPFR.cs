/*
 * Counts cutoff hands that faced one or more limpers, where stack sizes still allow a preflop
 * raise, and how many of them have a preflop action string starting with
 * HeroHandString.CALLER_LIMPS. It reports the second count as a share of the first.
 * ProcessPlayerHand runs once per hand and bumps the counters with Interlocked, so concurrent
 * calls do not lose counts. The getters then read the counters for display, sorting and
 * aggregation.
 */
using System.Threading;

namespace SelvoLio.HM3 {
    public class StatCOLPFR : StatBase {

        private int numHandsLimpF;
        private int numHandsLimpF_raise;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
            // If any of these checks fails, the method returns before touching either counter, so
            // the hand counts toward neither the denominator nor the numerator.
            if (playerhand.Position != PositionType.Cutoff || playerhand.NoPfrPossibleDueToStackSizes || (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper && playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers))
                return;
            Interlocked.Increment(ref numHandsLimpF);
            // The numerator can only be reached after the denominator was incremented, so
            // numHandsLimpF_raise never exceeds numHandsLimpF.
            if (!playerhand.PreFlopActionsString.StartsWith(HeroHandString.CALLER_LIMPS))
                return;
            Interlocked.Increment(ref numHandsLimpF_raise);
        }

        public override string Header {
            get {
                return "F-Lmd: COP";
            }
        }
        public override string SearchTerms {
            get {
                return "COLF-PFR";
            }
        }
        public override string UserStatname {
            get {
                return "CO LP PFR"; //Positional agression after you limp pre flop facing one or more limpers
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
                return "LimpF-Pre Flop Raise";
            }
        }
        public override string MouseOverText {
            get {
                return "You Limped: " + numHandsLimpF + "\nnum Limped, and R Pre-Flop: " + numHandsLimpF_raise;
            }
        }

        /// <summary>
        /// Yields a fraction rather than a scaled percentage: 3 matching hands out of 12 give 0.25.
        /// With no qualifying hands it returns decimal.MinValue instead of dividing by zero, so an
        /// empty sample stays distinct from a real 0.
        /// </summary>
        public override object Value {
            get {
                return numHandsLimpF > 0 ? ((decimal)numHandsLimpF_raise * 1.0m) / ((decimal)numHandsLimpF) : decimal.MinValue;
            }
        }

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
        /// Returns a fresh instance with both counters at zero; this instance's counts are not
        /// carried over.
        /// </summary>
        public override object Clone() {
            return new StatCOLPFR();
        }
    }


}
