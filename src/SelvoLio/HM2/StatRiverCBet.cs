/*
 * Computes how often a player makes a river continuation bet when one is possible.
 * ProcessPlayerHand takes hands one at a time and bumps two shared counters. Value, MouseOverText
 * and Denominator read those counters back, and Clone returns a fresh instance with both counts at
 * zero rather than a copy.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRiverCBet : StatBase
    {
        int NumberOfOpportunities;
        int CBets;

        /// <summary>
        /// A hand counts as an opportunity only when a river continuation bet was possible. Of
        /// those, only hands where the bet was made add to CBets, so CBets can never exceed
        /// NumberOfOpportunities.
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (!playerhand.RiverContinuationBetPossible)
                return;

            // Interlocked keeps increments from being lost if several threads process hands at
            // once.
            Interlocked.Increment(ref NumberOfOpportunities);

            if (!playerhand.RiverContinuationBetMade)
                return;

            Interlocked.Increment(ref CBets);
        }

        public override string Header
        {
            get { return "RCBet"; }
        }

        public override string SearchTerms
        {
            get { return "rivercontinuationbet"; }
        }

        public override string UserStatname
        {
            get { return "RCBF"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.ContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            get { return "400"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "River continuation bet frequency"; }
        }

        public override string MouseOverText { get { return "NumberOfOpportunities = " + NumberOfOpportunities.ToString() + " CBets = " + CBets.ToString(); } }

        public override object Value
        {
            get
            {
                // Returns -1 when there were no opportunities; otherwise, for example, 3 bets in
                // 12 chances gives 0.25.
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
            return new StatRiverCBet();
        }
    }
}
