/*
 * Measures how often a player three-bets preflop when they had the chance. Each hand with
 * CouldThreeBet adds an opportunity, and DidThreeBet on such a hand adds a three-bet. Value
 * divides the two counters, and MouseOverText shows both raw counts.
 */
using SelvoLio.HM3;
using System.Collections.Concurrent;

namespace SelvoLio.HM2
{
    public class StatThreeBet : StatBase
    {
        private int _Opps;
        private int _3Bets;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands where a three-bet wasn't possible are skipped entirely, so DidThreeBet is
            // checked only when CouldThreeBet is set.
            if (!playerhand.CouldThreeBet)
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref _Opps);
            if (!playerhand.DidThreeBet)
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref _3Bets);
        }

        public override StatCategories Category => StatCategories.ThreeBet;

        public override string Header => "T3b";

        public override string UserStatname => "ThreeBet";

        public override string SearchTerms => Category.ToString();

        public override string NumericalSortKey1 => "c1";

        public override string HeaderMouseOverText => "3betPct%";

        public override string MouseOverText => "3bet% preflop" 
                + "\r\nTimes could have three-bet: " + _Opps.ToString() 
                + "\r\nTimes three-bet: " + _3Bets.ToString();

        public override object Value
        {
            get
            {
                // For example, 4 three-bets in 40 chances gives 0.1m. With no chances,
                // decimal.MinValue stands in for an undefined ratio.
                return _Opps > 0 ? 1.0m*_3Bets / _Opps : decimal.MinValue;
            }
        }

        public override object Denominator => _Opps;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            return new StatThreeBet();
        }
    }
}
