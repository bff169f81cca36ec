/*
 * Measures how often a player raises first in from the cutoff, the button or the small blind. A
 * hand counts as an opportunity only when the pot is unopened and the player sits in one of those
 * three seats. It counts as a success when the player also raised preflop. Both counters use
 * Interlocked increments.
 */
using SelvoLio.HM3;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatStealPct : StatBase
    {
        /// <summary>
        /// Unopened-pot hands from the cutoff, button or small blind.
        /// </summary>
        private int _timesvalid;
        private int _timessuccessful;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Both conditions must hold: facing any prior action, or sitting in any other seat,
            // excludes the hand from both counts.
            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened || (playerhand.Position != PositionType.Cutoff && playerhand.Position != PositionType.Button && playerhand.Position != PositionType.SmallBlind))
                return;

            System.Threading.Interlocked.Increment(ref this._timesvalid);

            // Folding or calling leaves the opportunity counted but not the success.
            if(!playerhand.DidPFR)
                return;

            System.Threading.Interlocked.Increment(ref this._timessuccessful);
        }

        public override string Header
        {
            get { return "Steal%"; }
        }

        public override string SearchTerms
        {
            get { return "steal%"; }
        }

        public override string UserStatname
        {
            get { return "Steal%"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Steal; }
        }

        public override string NumericalSortKey1
        {
            get { return "-110100"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Steal%"; }
        }

        public override string MouseOverText
        {
            get { return "Steal%, opens: " + this._timesvalid + ", successfull: " + this._timessuccessful; }
        }

        public override object Value
        {
            // A fraction from 0 to 1, for example 6 raises in 20 chances gives 0.3.
            // decimal.MinValue is returned when there were no chances, instead of dividing by
            // zero.
            get { return this._timesvalid > 0 ? (decimal)this._timessuccessful * 1.0m / (decimal)this._timesvalid : decimal.MinValue; }
        }

        public override object Denominator
        {
            // The number of opportunities behind the ratio.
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
            return new StatStealPct();
        }
    }
}
