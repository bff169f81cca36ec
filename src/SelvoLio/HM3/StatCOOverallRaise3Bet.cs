/*
 * Among cutoff hands where the player raised into a preflop pot that was unraised when it reached
 * them, counts how many then faced a preflop three-bet. ProcessPlayerHand increments the counters
 * atomically per hand. Value turns them into a fraction, and Denominator exposes the sample size.
 */
using System.Threading;

namespace SelvoLio.HM3 {
    public class StatCOOverallRaise3Bet : StatBase {

        private int nFacing;
        private int nBetted;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand) {
            // All three conditions must hold, otherwise the hand is ignored entirely.
            if (!playerhand.FacingUnraisedPotPreFlop || !playerhand.DidPfr || playerhand.Position != PositionType.Cutoff)
                return;
            Interlocked.Increment(ref nFacing);
            // nBetted counts hands where a three-bet came back at the player, not an action the
            // player took.
            if (!playerhand.FacingPreFlopThreeBet)
                return;
            Interlocked.Increment(ref nBetted);
        }

        public override string Header {
            get {
                return "IP: CO";
            }
        }

        public override string HeaderMouseOverText {
            get {
                return "IP/OOP CO Raise Against A 3 Bet, or Get in Late on 1 Timers%";
            }
        }

        public override string MouseOverText {
            get {
                return "NumFacingCO: " + nFacing + "\nNumRaiseCO: " + nBetted;
            }
        }

        /// <summary>
        /// For example, 4 three-bets faced out of 16 raises gives 0.25; decimal.MinValue marks an
        /// empty sample.
        /// </summary>
        public override object Value {
            get {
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
                return "COOverall3BetPF";
            }
        }

        /// <summary>
        /// The new instance begins with both counters at zero.
        /// </summary>
        public override object Clone() {
            return new StatCOOverallRaise3Bet();
        }
    }
}
