/*
 * Counts small-blind hands in which the player three-bet, and the subset of those won without a
 * flop being seen, then reports the second count as a fraction of the first. ProcessPlayerHand
 * updates both counters one hand at a time with Interlocked increments, so hands can be fed in
 * from several threads. Value, Denominator and MouseOverText only read the counters once hands
 * have been processed.
 */
using System;
using System.Linq;

namespace SelvoLio.HM3
{
    public class Stat3BetSuccessSB : StatBase
    {
        /// <summary>
        /// Denominator, incremented once per small-blind hand with DidThreeBet set, so it is always
        /// at least the success count below.
        /// </summary>
        System.Int32 _3BetOpportunityCounts = 0;
        /// <summary>
        /// Numerator, only ever incremented inside the same branch that increments the denominator.
        /// </summary>
        System.Int32 _3BetSuccessSBCounts = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position == PositionType.SmallBlind)
            {
                if (playerhand.DidThreeBet)
                {
                    System.Threading.Interlocked.Increment(ref _3BetOpportunityCounts);

                    // A success needs both conditions: no flop was seen and NetAmountWon is above
                    // zero. A hand that ended preflop at break-even or a loss counts only in the
                    // denominator.
                    if (!playerhand.SawFlop && playerhand.NetAmountWon > 0)
                    { System.Threading.Interlocked.Increment(ref _3BetSuccessSBCounts); }

                }
            }
        }

        public override string Header
        {
            get { return "3Bet Success SB"; }
        }

        public override string SearchTerms
        {
            get { return "3betsuccess,3bets,3bet,3b,threebets,threebet,3bsuccess,3bsb,3bet sb,3bsb,3bet succes,3bet succ,3b succ,3b succs,3b succes,3b wins"; }
        }
        public override string UserStatname
        {
            get { return "3bet success % from the small blind"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.ThreeBet; }
        }
        public override string NumericalSortKey1
        {
            get { return "2"; }
        }
        public override string HeaderMouseOverText
        {
            get { return "This stat represents the % of time that you won the hand preflop after you and 3Bet (Denominator = 3Bet opportunities from the Small Blind position)"; }
        }
        public override string MouseOverText
        {
            get
            {
                return "This stat was calculated by tracking the number of times this happened. Numerator = " + _3BetOpportunityCounts.ToString() + ", Denominator = " + _3BetSuccessSBCounts.ToString();
            }
        }
        public override object Value
        {
            // Example: 3 successes out of 12 small-blind three-bets gives 3 / 12 = 0.25. With no
            // three-bets it returns Decimal.MinValue instead of dividing by zero.
            get { return ((_3BetOpportunityCounts > 0) ? ((Decimal)_3BetSuccessSBCounts * 1.0m / (Decimal)_3BetOpportunityCounts) : Decimal.MinValue); }
        }

        public override object Denominator
        {
            get { return _3BetOpportunityCounts; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        /// <summary>
        /// Returns a new instance with both counters at zero, so the accumulated tallies are not
        /// carried over.
        /// </summary>
        public override object Clone()
        {
            return new Stat3BetSuccessSB();
        }
    }
}
