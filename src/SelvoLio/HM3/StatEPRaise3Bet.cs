/*
 * Tracks how often an early-position player who raised an unraised pot preflop then faces a
 * three-bet. It uses the same filter and counters as the overall variant, with a different header
 * and search term. Each ProcessPlayerHand call may bump the shared counters atomically. The
 * read-only properties derive the displayed ratio from those counters.
 */
using System.Linq;

namespace SelvoLio.HM3
{
    public class StatEPRaise3Bet : StatBase
    {
        private int _numTimes;
        private int _numTimesPerformed;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Position is tested first. Hands are ignored if they are outside early position, if
            // someone had already raised, or if the player did not raise preflop.
            if (playerhand.Position != PositionType.EarlyPosition || !playerhand.FacingUnraisedPotPreFlop || !playerhand.DidPfr)
                return;

            // This runs only after every condition passes, so the denominator counts opportunities
            // rather than all hands.
            System.Threading.Interlocked.Increment(ref _numTimes);
            // The numerator is a subset of the denominator, which keeps Value between 0 and 1.
            if (playerhand.FacingPreFlopThreeBet)
                System.Threading.Interlocked.Increment(ref _numTimesPerformed);
        }

        public override string Header
        {
            get { return "EP 3Bet"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Percentage of times you 3bet (raised a raise) when facing a raise with no callers, only from an Early Position."; }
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
            // For example, 5 of 20 yields 0.25m. Zero opportunities yields decimal.MinValue as a
            // no-data marker.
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
            get { return "3bet"; }
        }

        public override object Clone()
        {
            // Returns a new, empty instance; the counters are not copied.
            return new StatEPRaise3Bet();
        }
    }
}
