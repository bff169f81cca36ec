/*
 * Measures turn continuation bet success in hands where exactly three players saw the turn. Each
 * processed hand that qualifies adds one opportunity, and a successful bet also adds one success.
 * Value turns the pair into a fraction, and Denominator exposes the opportunity count. The display
 * strings describe the stat, and Clone starts a fresh tally at zero.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatTurnCBetSuccess2 : StatBase
    {
        /// <summary>
        /// Qualifying three-player hands with a turn c-bet; the divisor in Value.
        /// </summary>
        int turncontinuationbet2opps;
        /// <summary>
        /// Successes among those hands, incremented only after the opportunity count.
        /// </summary>
        int turncontinuationbet2success;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Exactly three turn players qualify; two-player hands belong to StatTurnCBetSuccess1
            // and four or more to StatTurnCBetSuccess3, so each qualifying hand lands in one of
            // the three.
            if (!playerhand.TurnContinuationBetMade || playerhand.NumberOfPlayersSawTurn != 3)
            {
                return;
            }

            // The opportunity is counted before the outcome is checked, so failed bets still raise
            // the divisor.
            Interlocked.Increment(ref turncontinuationbet2opps);

            if (!playerhand.TurnContinuationBetSuccess)
            {
                return;
            }

            Interlocked.Increment(ref turncontinuationbet2success);
        }

        public override string Header
        {
            get
            {
                return "Turn C-bet 2-way %";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Turn 2-way CBet %";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "MultiWay Tn Cont. Bet %";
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
                return "Turn MultiWay Continuation Bet (3-handed only)";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "3 handed CBets:" + turncontinuationbet2opps.ToString() + " CBetsSucceeded:" + turncontinuationbet2success.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // For example 1 success in 4 opportunities gives 0.25; decimal.MinValue marks the
                // case with no opportunities.
                return turncontinuationbet2opps > 0 ? (decimal)turncontinuationbet2success * 1.0M / (decimal)turncontinuationbet2opps : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return turncontinuationbet2opps;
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
            return new StatTurnCBetSuccess2();
        }
    }
}
