/*
 * Tallies how often an early-position player who raised an unraised pot preflop is then facing a
 * preflop three-bet. The result is exposed to the HUD through the StatBase overrides.
 * ProcessPlayerHand runs once per hand and updates two shared counters atomically. Value,
 * Denominator and MouseOverText only read those counters.
 */
using System.Linq;

namespace SelvoLio.HM3
{
    public class StatEPOverallRaise3Bet : StatBase
    {
        /// <summary>
        /// Count of qualifying hands: the player was in early position, the pot was unraised when
        /// they acted, and they raised preflop.
        /// </summary>
        private int _numTimes;
        /// <summary>
        /// Subset of those hands where FacingPreFlopThreeBet is set. It never exceeds _numTimes
        /// because it only increments after _numTimes in the same call.
        /// </summary>
        private int _numTimesPerformed;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // If any one condition fails, the hand is skipped entirely and neither counter
            // changes.
            if (!playerhand.FacingUnraisedPotPreFlop || !playerhand.DidPfr || playerhand.Position != PositionType.EarlyPosition )
                return;

            // Interlocked keeps the counts exact when hands are processed on several threads at
            // once.
            System.Threading.Interlocked.Increment(ref _numTimes);
            if (playerhand.FacingPreFlopThreeBet)
                System.Threading.Interlocked.Increment(ref _numTimesPerformed);
        }

        public override string Header
        {
            get { return "EP O-3BET"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Overall Percentage of times an early-position player re-raised when facing a raise with no callers."; }
        }

        public override string MouseOverText
        {
            get
            {
                return "\r#Faced a Raise from EP with only the Blinds to call: " + _numTimes.ToString() +
                       "\r#Times Re-raised: " + _numTimesPerformed.ToString();
            }
        }

        public override object Value
        {
            // For example, 3 of 12 gives 0.25m. With no qualifying hands, decimal.MinValue is
            // returned instead of dividing by zero.
            get { return _numTimes > 0 ? (decimal)_numTimesPerformed * 1.0m / _numTimes : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return _numTimes; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.FourBetPlus; }
        }
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override string SearchTerms
        {
            get { return "o3bet"; }
        }

        public override object Clone()
        {
            // Returns a fresh instance with both counters at zero, so accumulated counts are not
            // carried over.
            return new StatEPOverallRaise3Bet();
        }



    }
}
