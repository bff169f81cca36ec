/*
 * Counts cutoff hands where the player raised into a preflop pot that was unraised when it reached
 * them, and how many of those then faced a preflop three-bet. The share is reported as a
 * percentage. Counters are incremented atomically per processed hand and read by the getters.
 */
using System.Threading;

namespace SelvoLio.HM3 {
    public class StatCORaise3Bet : StatBase {

        private int nFacing;
        private int nBetted;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
            // A hand only enters the denominator when it is a cutoff hand and the player made the
            // first raise in an unraised pot.
            if (playerhand.Position != PositionType.Cutoff || !playerhand.FacingUnraisedPotPreFlop || !playerhand.DidPfr)
                return;
            Interlocked.Increment(ref nFacing);
            // nBetted is only reached after nFacing was incremented, so it cannot exceed nFacing.
            if (!playerhand.FacingPreFlopThreeBet)
                return;
            Interlocked.Increment(ref nBetted);
        }

        public override string Header {
            get {
                return "Raise-Hero-CO";
            }
        }

        public override string HeaderMouseOverText {
            get {
                return "OOP CO Raise Against A 3 Bet, or Get in Late on 1 Timers%";
            }
        }

        public override string MouseOverText {
            get {
                return "NumFacingCO: " + nFacing + "\nNumRaiseCO: " + nBetted;
            }
        }

        public override object Value {
            get {
                // For example, 2 three-bets faced out of 10 raises gives 0.2. A zero denominator
                // returns decimal.MinValue rather than throwing.
                return nFacing > 0 ? ((decimal)nBetted * 1.0m) / ((decimal)nFacing) : decimal.MinValue;
            }
        }

        public override object Denominator {
            get {
                return nFacing;
            }
        }
        public override StatCategories Category {
            get {
                return StatCategories.FourBetPlus;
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

        public override string SearchTerms {
            get {
                return "COR3BetPF";
            }
        }

        /// <summary>
        /// The clone carries no counts.
        /// </summary>
        public override object Clone() {
            return new StatCORaise3Bet();
        }
    }
}
