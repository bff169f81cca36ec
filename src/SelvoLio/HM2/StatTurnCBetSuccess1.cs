/*
 * Tracks how often a turn continuation bet succeeds in hands where exactly two players saw the
 * turn. ProcessPlayerHand is fed one player hand at a time and bumps an opportunity counter, then
 * a success counter when the bet worked. Value, Denominator and MouseOverText read the two
 * counters back. Clone returns a new instance with both counters at zero rather than a copy of the
 * tallies.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatTurnCBetSuccess1 : StatBase
    {
        /// <summary>
        /// Hands with a turn c-bet and exactly two players on the turn; this is the divisor in
        /// Value.
        /// </summary>
        int turncontinuationbet1opps;
        /// <summary>
        /// Bumped only after the opportunity counter, so it can never exceed it.
        /// </summary>
        int turncontinuationbet1success;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Both conditions must hold; hands with three or more turn players are left to the
            // multiway stats.
            if (!playerhand.TurnContinuationBetMade || playerhand.NumberOfPlayersSawTurn != 2)
            {
                return;
            }

            // Interlocked makes each increment atomic, so concurrent calls on one instance do not
            // lose counts.
            Interlocked.Increment(ref turncontinuationbet1opps);

            if (!playerhand.TurnContinuationBetSuccess)
            {
                return;
            }

            Interlocked.Increment(ref turncontinuationbet1success);
        }

        public override string Header
        {
            get
            {
                return "Turn C-bet %";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Turn CBet %";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Turn Continuation Bet %";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.CBetSuccess;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "10";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Turn Continuation Bet %";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "CBets:" + turncontinuationbet1opps.ToString() + " CBetsSucceeded:" + turncontinuationbet1success.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // Yields a fraction rather than a scaled percent, e.g. 3 successes in 4
                // opportunities gives 0.75; with no opportunities it returns decimal.MinValue
                // instead of dividing by zero.
                return turncontinuationbet1opps > 0 ? (decimal)turncontinuationbet1success * 1.0M / (decimal)turncontinuationbet1opps : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return turncontinuationbet1opps;
            }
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
            return new StatTurnCBetSuccess1();
        }
    }
}
