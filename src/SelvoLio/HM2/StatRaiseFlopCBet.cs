/*
 * Computes the share of raise opportunities against a flop continuation bet that the player
 * actually took. A hand counts as an opportunity only if stack sizes still allowed the relevant
 * raise. ProcessPlayerHand raises the opportunity counter and, for hands where the continuation
 * bet was raised, the raise counter, both through Interlocked. Value divides them, and
 * MouseOverText shows the raw counts.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRaiseFlopCBet : StatBase
    {
        /// <summary>
        /// Hands where the player faced a flop continuation bet and stack sizes left a raise
        /// possible. It is Value's divisor.
        /// </summary>
        private int _numCouldRaiseFlopCBet;
        /// <summary>
        /// Opportunities in which RaisedFlopContinuationBet was true. It is counted only inside the
        /// opportunity branch, so it is at most _numCouldRaiseFlopCBet.
        /// </summary>
        private int _numClosedCheckRaisedFlopCBet;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Which stack-size flag applies depends on CheckFlop. A player who checked is gated by
            // the second-raise flag, while one who did not check is gated by the first-raise flag.
            // When the matching flag is set, the hand is not an opportunity, so stacks too short
            // to raise do not lower the rate.
            if ((playerhand.FacingFlopContinuationBet) && ((playerhand.CheckFlop && !playerhand.NoFlopSecondRaisePossibleDueToStackSizes) || (!playerhand.CheckFlop && !playerhand.NoFlopFirstRaisePossibleDueToStackSizes)))
            {
                Interlocked.Increment(ref _numCouldRaiseFlopCBet);
                // Only opportunities are tested here, so a raise in a hand filtered out above is
                // never counted.
                if (playerhand.RaisedFlopContinuationBet)
                    Interlocked.Increment(ref _numClosedCheckRaisedFlopCBet);
            }
        }

        public override string Header
        {
            get
            {
                return "CheckRaise%";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Raise CBet";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "CheckRaise >= MinRaise vs Flop Continuation bet";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsContinuationBet;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "1";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Flop Check Raise %";
            }
        }

        public override string MouseOverText
        {
            get
            {
                // Built from the live counters on every read. For example, 5 opportunities with 2
                // raises show as "FormatiertCBetOpportunities: 5 CheckRaisedFlopCBets: 2".
                return "FormatiertCBetOpportunities: " + _numCouldRaiseFlopCBet.ToString() + " CheckRaisedFlopCBets: " + _numClosedCheckRaisedFlopCBet.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // Decimal division via 1.0m, so 2 of 5 gives 0.4. With zero opportunities the
                // result is decimal.MinValue rather than a division by zero.
                return _numCouldRaiseFlopCBet > 0 ?
                    1.0m * _numClosedCheckRaisedFlopCBet / _numCouldRaiseFlopCBet :
                    decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return _numCouldRaiseFlopCBet;
            }
        }

        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        public override object Clone()
        {
            // Returns an instance with both counters at zero; existing tallies are not copied.
            return new StatRaiseFlopCBet();
        }
    }
}
