/*
 * Computes the river continuation bet frequency only for 3-bet pots, where the player either faced
 * a preflop three-bet or made one. ProcessPlayerHand updates the counters atomically, and Value
 * and the tooltip read them. Clone gives a new instance that starts from zero.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRiverCBet3BetPot : StatBase
    {
        int NumberOfOpportunities;
        int CBets;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (!playerhand.RiverContinuationBetPossible)
                return;

            // The check passes if either flag is set, so pots the player three-bet and pots where
            // they faced the three-bet both count. Hands with neither flag are dropped before the
            // opportunity is counted.
            if (!playerhand.FacingPreflopThreeBet && !playerhand.DidThreeBet)
                return;

            Interlocked.Increment(ref NumberOfOpportunities);

            if (!playerhand.RiverContinuationBetMade)
                return;

            Interlocked.Increment(ref CBets);
        }

        public override string Header
        {
            get { return "RCBet3BetPot"; }
        }

        public override string SearchTerms
        {
            get { return "rivercontinuationbet3betpot"; }
        }

        public override string UserStatname
        {
            get { return "RCB3BP"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.ThreeBetPots; }
        }

        public override string NumericalSortKey1
        {
            get { return "506"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "River continuation bet frequency in 3-bet pots"; }
        }

        public override string MouseOverText { get { return "NumberOfOpportunities = " + NumberOfOpportunities.ToString() + " CBets = " + CBets.ToString(); } }

        public override object Value
        {
            get
            {
                // The int -1 in the false branch converts to decimal, so both branches yield a
                // decimal. With 2 bets out of 5 chances the result is 0.4.
                return NumberOfOpportunities > 0 ? (decimal)CBets * 1.0m / (decimal)NumberOfOpportunities : -1;
            }
        }

        public override object Denominator
        {
            get { return NumberOfOpportunities; }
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
            return new StatRiverCBet3BetPot();
        }
    }
}
