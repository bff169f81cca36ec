/*
 * Measures how often a player continuation-bets the flop in a pot that was three-bet preflop but
 * not four-bet. ProcessPlayerHand is called once per hand. It adds to an opportunity counter for
 * each qualifying hand and to a second counter when the bet was made. Value, Denominator and
 * MouseOverText then read those two counters. The remaining properties are fixed labels and
 * settings for display and grouping, and Clone yields an empty tracker of the same kind.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatFlopCBet3BetPot : StatBase
    {
        /// <summary>
        /// Hands where a flop continuation bet was possible in a three-bet, non-four-bet pot; this
        /// is the divisor of Value.
        /// </summary>
        private int opportunities;
        private int cbets;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A three-bet pot counts whether the player made the three-bet or faced it, while any
            // four-bet made or faced by the player excludes the hand entirely.
            if (playerhand.FlopContinuationBetPossible
                && (playerhand.FacingPreFlopThreeBet || playerhand.DidThreeBet)
                && !playerhand.FacingPreFlopFourBet
                && !playerhand.DidFourBet)
            {
                // Interlocked makes each increment atomic, so the counts stay exact if one
                // instance processes hands on several threads.
                Interlocked.Increment(ref opportunities);
                if (playerhand.FlopContinuationBetMade)
                {
                    Interlocked.Increment(ref cbets);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CBet3Bet"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "FlopCBet3BetPot"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CBet 3Bet Pot"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.ThreeBetPots; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "3"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "3Bet"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Opp: " + opportunities.ToString() + "\nPlayer CBet: " + cbets.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The decimal built here is 1.0 (value 10, scale 1), so the result is a fraction,
                // not a percentage: 3 bets in 4 opportunities gives 0.75. With no opportunities
                // the sentinel decimal.MinValue is returned instead of dividing by zero.
                return opportunities > 0 ? (decimal)cbets * new decimal(10, 0, 0, false, 1) / (decimal)opportunities : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return opportunities; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a new instance with zeroed counters; the accumulated counts are not copied.
            return new StatFlopCBet3BetPot();
        }
    }
}
