/*
 * Measures how often a player who had the chance to 5-bet preflop actually did. Hands without a
 * CouldFiveBet opportunity are ignored entirely. Each opportunity raises one counter and each
 * 5-bet a second one, both via Interlocked, and Value reports their decimal ratio.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRaisedFourBet : StatBase
    {
        /// <summary>
        /// Hands where DidFiveBet was true. It is only counted after an opportunity has been
        /// recorded, so it never exceeds _numCouldFiveBet.
        /// </summary>
        private int _numFiveBetted;
        private int _numCouldFiveBet;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The early return keeps hands without a 5-bet chance out of both counters. A
            // DidFiveBet flag on such a hand is never counted.
            if (!playerhand.CouldFiveBet)
                return;

            Interlocked.Increment(ref _numCouldFiveBet);

            if (playerhand.DidFiveBet)
                Interlocked.Increment(ref _numFiveBetted);
        }

        public override string Header
        {
            get
            {
                return "5+Bet";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "5+Bet Preflop";
            }
        }

        public override string MouseOverText
        {
            get
            {
                // Rebuilt from the current counters on every read. For example, 2 5-bets in 8
                // chances read "5-BetPlus:2/CouldFiveBet:8".
                return "5-BetPlus:" + _numFiveBetted.ToString() + "/CouldFiveBet:" + _numCouldFiveBet.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // 1.0m makes the division decimal, so 2 of 8 gives 0.25 instead of 0.
                // decimal.MinValue stands in when no chance has been seen.
                return _numCouldFiveBet > 0 ?
                    1.0m * _numFiveBetted / _numCouldFiveBet :
                    decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return _numCouldFiveBet;
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.FourBetPlus;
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

        public override string SearchTerms
        {
            get
            {
                return "5Bet";
            }
        }

        public override object Clone()
        {
            // The clone starts with empty counters and does not inherit the current counts.
            return new StatRaisedFourBet();
        }
    }
}
