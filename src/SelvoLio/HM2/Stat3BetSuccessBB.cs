/*
 * Computes, over big-blind hands in which the player three-bet, the fraction that were won without
 * seeing the flop. Each hand passed to ProcessPlayerHand updates two counters, and Value divides
 * one by the other.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM2
    {
    public class Stat3BetSuccessBB : StatBase
        {
        #region Public Properties

        public override String Header {
            get { return "3-Bet BB%"; }
            }

        public override String SearchTerms {
            get { return "SEARCH3BETSUCCESSBB"; }
            }

        public override String UserStatname {
            get { return "HM2:% 3BetSucc BB"; }
            }

        public override StatCategories Category {
            get { return StatCategories.ThreeBet; }
            }

        public override string NumericalSortKey1 {
            get { return ""; }
            }

        public override string HeaderMouseOverText {
            get { return "3-Bet Success %"; }
            }

        public override string MouseOverText {
            get { return "BB% of hands that 3-Bet and WON at least 1 chip without seeing the flop = " + _Denominator.ToString() + "/" + _Numerator.ToString(); }
            }

        /// <summary>
        /// Divides the numerator by the denominator as a decimal fraction: 4 qualifying hands with
        /// 1 won preflop gives 0.25. With no qualifying hands it returns decimal.MinValue instead
        /// of dividing by zero.
        /// </summary>
        public override object Value {
            get {
                return _Denominator > 0
                    ? (decimal) _Numerator * 1.0m / (decimal) _Denominator
                    : decimal.MinValue;
                }
            }

        public override object Denominator {
            get {
                return _Denominator;
                }
            }

        public override StatAggregators Aggregator {
            get { return StatAggregators.Average; }
            }

        public override StatDataTypes DataType {
            get { return StatDataTypes.Percentage; }
            }
        #endregion

        /// <summary>
        /// Returns a fresh instance with both counters at zero, not a copy of the counts gathered
        /// so far.
        /// </summary>
        public override Object Clone()
            {
            return new Stat3BetSuccessBB();
            }

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
            {
            if (playerhand.Position != PositionType.BigBlind)
                return;
            if (!playerhand.DidThreeBet)
                return;

            // Interlocked keeps the counts correct when hands are processed on several threads at
            // once. The denominator rises for every big-blind three-bet; the numerator rises only
            // when the flop was not seen and the net amount won is above zero.
            Interlocked.Increment(ref _Denominator);
            if (!playerhand.SawFlop && playerhand.NetAmountWon > 0)
                Interlocked.Increment(ref _Numerator);
            }
        #region Fields

        int _Denominator;
        int _Numerator;
        #endregion
        }
    }
