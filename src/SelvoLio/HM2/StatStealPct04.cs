/*
 * Measures how often a player with at most 4 big blinds raises first in from the cutoff, the
 * button or the small blind. A hand is an opportunity only if the pot is unopened, the stack is at
 * most 4 big blinds and the seat is one of those three. It is a success when the player raised
 * preflop. Both counts are kept with Interlocked.
 */
using SelvoLio.HM3;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatStealPct04 : StatBase
    {
        /// <summary>
        /// Qualifying short-stack spots in an unopened pot from the cutoff, button or small blind.
        /// </summary>
        private int _timesvalid;
        private int _timessuccessful;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Any one failing condition skips the hand: a 4.0 big blind stack qualifies, 4.5 does
            // not.
            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened 
                || (playerhand.StackSizeInBB > 4.0d)
                || (playerhand.Position != PositionType.Cutoff 
                    && playerhand.Position != PositionType.Button 
                    && playerhand.Position != PositionType.SmallBlind))
                return;

            System.Threading.Interlocked.Increment(ref this._timesvalid);

            // A qualifying hand without a preflop raise adds to the opportunities only.
            if(!playerhand.DidPFR)
                return;

            System.Threading.Interlocked.Increment(ref this._timessuccessful);
        }

        public override string Header
        {
            get { return "PFR<=4BB"; }
        }

        public override string SearchTerms
        {
            get { return "Steal<4 BB"; }
        }

        public override string UserStatname
        {
            get { return "Steal (small<=4BB)"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Steal; }
        }

        public override string NumericalSortKey1
        {
            get { return "-130100"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "PFR% (<=4BB)"; }
        }

        public override string MouseOverText
        {
            get { return "Steal <=4BB, opens: " + this._timesvalid + ", successfull: " + this._timessuccessful; }
        }

        public override object Value
        {
            // Successes over opportunities as a 0-to-1 fraction, 2 of 5 giving 0.4.
            // decimal.MinValue stands for no opportunities.
            get { return this._timesvalid > 0 ? (decimal)this._timessuccessful * 1.0m / (decimal)this._timesvalid : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Reports how many qualifying hands the ratio is based on.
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
            return new StatStealPct04();
        }
    }
}
