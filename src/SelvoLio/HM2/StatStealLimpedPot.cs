/*
 * Measures how often a player raises preflop after one or more players have only limped in. Each
 * hand facing limpers counts as an opportunity, and those where the player also made a preflop
 * raise count as successes. The counters are bumped with Interlocked so concurrent calls do not
 * lose updates.
 */
using SelvoLio.HM3;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatStealLimpedPot : StatBase
    {
        /// <summary>
        /// Hands that faced one or more limpers, whether or not the player raised.
        /// </summary>
        private int _timesvalid;
        /// <summary>
        /// The subset of _timesvalid in which the player raised preflop.
        /// </summary>
        private int _timessuccessful;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only the OneLimper and TwoOrMoreLimpers situations qualify; any other preflop
            // situation leaves both counters untouched.
            if(playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper
                && playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers)
                return;

            System.Threading.Interlocked.Increment(ref this._timesvalid);

            if(!playerhand.DidPFR)
                return;

            System.Threading.Interlocked.Increment(ref this._timessuccessful);
        }

        public override string Header
        {
            get { return "Steal Limped"; }
        }

        public override string SearchTerms
        {
            get { return "Steal Limped Pot"; }
        }

        public override string UserStatname
        {
            get { return "Steal Limped Pot"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsLimpedPot; }
        }

        public override string NumericalSortKey1
        {
            get { return "-008520"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Steal Limped Pot (APPROX)"; }
        }

        public override string MouseOverText
        {
            get { return "Steal Limped Pot: opens: " + this._timesvalid + ", successfull: " + this._timessuccessful; }
        }

        public override object Value
        {
            // A fraction from 0 to 1: 3 raises in 12 limped spots gives 0.25. With no
            // opportunities it returns decimal.MinValue instead of dividing by zero.
            get { return this._timesvalid > 0 ? (decimal)this._timessuccessful * 1.0m / (decimal)this._timesvalid : decimal.MinValue; }
        }

        /// <summary>
        /// The opportunity count, so the ratio can be weighted by how many hands produced it.
        /// </summary>
        public override object Denominator
        {
            get { return this._timesvalid; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override object Clone()
        {
            return new StatStealLimpedPot();
        }
    }
}
