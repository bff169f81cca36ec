/*
 * Measures the three-bet rate from the big blind only. A hand counts as an opportunity only if
 * CouldThreeBet is set and the player's position is BigBlind, and it also adds a three-bet when
 * DidThreeBet is true. Value reports the ratio of these two counters as a percentage, and
 * Denominator exposes the opportunity count.
 */
using SelvoLio.HM3;
using System.Collections.Concurrent;

namespace SelvoLio.HM2
{
    public class StatThreeBetFromBB : StatBase
    {
        private int _Opps;
        private int _3Bets;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (!playerhand.CouldThreeBet || playerhand.Position != PositionType.BigBlind)
            {
                //playerhand is either not a BB or could not three bet -> can't three bet from BB
                return;
            }
            // The increment is atomic, so concurrent calls to ProcessPlayerHand do not lose
            // opportunities.
            System.Threading.Interlocked.Increment(ref _Opps);
            if (!playerhand.DidThreeBet)
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref _3Bets);
        }

        public override StatCategories Category => StatCategories.ThreeBet;

        public override string Header => "T3B";

        public override string UserStatname => "3BetBB";

        public override string SearchTerms => Category.ToString();

        public override string NumericalSortKey1 => "e1";

        public override string HeaderMouseOverText => "3betBB%";

        public override string MouseOverText => "3bet% from BB" 
                + "\r\nTimes could have three-bet: " + _Opps.ToString() 
                + "\r\nTimes three-bet: " + _3Bets.ToString();

        public override object Value
        {
            get
            {
                // For example, 3 three-bets in 15 opportunities gives 0.2m. With no opportunities,
                // decimal.MinValue is returned instead of dividing by zero.
                return _Opps > 0 ? 1.0m*_3Bets / _Opps : decimal.MinValue;
            }
        }

        public override object Denominator => _Opps;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        /// <summary>
        /// The clone starts with zero counts rather than copying this instance's totals.
        /// </summary>
        public override object Clone()
        {
            return new StatThreeBetFromBB();
        }
    }
}
