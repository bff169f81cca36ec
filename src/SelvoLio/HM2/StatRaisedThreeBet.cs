/*
 * Measures how often a player who had the chance to 4-bet preflop took it. Hands without a
 * CouldFourBet opportunity return immediately. Each remaining hand bumps the opportunity counter
 * and, when DidFourBet is set, the 4-bet counter, both through Interlocked. Value divides the two
 * as decimals.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRaisedThreeBet : StatBase
    {
        /// <summary>
        /// Hands where DidFourBet was true among recorded opportunities. It is bounded above by
        /// _numCouldFourBet.
        /// </summary>
        private int _numFourBetted;
        private int _numCouldFourBet;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Returning early leaves both counters unchanged, so a DidFourBet flag on a hand
            // without a 4-bet chance is never counted.
            if (!playerhand.CouldFourBet)
                return;

            Interlocked.Increment(ref _numCouldFourBet);

            if (playerhand.DidFourBet)
                Interlocked.Increment(ref _numFourBetted);

        }

        public override string Header
        {
            get
            {
                return "4+Bet";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "4+Bet Preflop";
            }
        }

        public override string MouseOverText
        {
            get
            {
                // Formatted from the live counters; for example, 3 4-bets in 12 chances read
                // "4-BetPlus:3/CouldFourBet:12".
                return "4-BetPlus:" + _numFourBetted.ToString() + "/CouldFourBet:" + _numCouldFourBet.ToString() ;
            }
        }

        public override object Value
        {
            get
            {
                // The 1.0m factor turns 3 of 12 into 0.25 instead of integer 0. Zero opportunities
                // yield decimal.MinValue rather than a division by zero.
                return _numCouldFourBet > 0 ?
                    1.0m * _numFourBetted / _numCouldFourBet :
                    decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return _numCouldFourBet;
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
                return "4Bet";
            }
        }

        public override object Clone()
        {
            // Produces an instance with zeroed counters; the tallies gathered here are not copied.
            return new StatRaisedThreeBet();
        }
    }
}
