/*
 * Measures how often a player bets the river in the hands flagged as an opportunity by either of
 * two checked-continuation-bet conditions on the hand. A hand with either flag set raises
 * mTotalOpportunities, and if the player also bet the river it raises mTotalBets; Value is their
 * ratio. A river bet in a hand with neither flag set is not counted at all. Clone returns a new
 * instance with both counters at zero.
 */
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatRiverBetVsMissedCBet : StatBase
    {
        private int mTotalOpportunities = 0;
        private int mTotalBets = 0;

        /// <summary>
        /// A hand with both flags set is still one opportunity, since the test only needs one of
        /// them to pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.OpponentCheckedRiverContinuationBetAndPlayerIsInPosition && !playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsOutOfPosition)
            {
                return;
            }

            // Raised before the river-bet test so that opportunities the player declined to bet
            // still enter the denominator.
            System.Threading.Interlocked.Increment(ref mTotalOpportunities);

            if (!playerhand.BetRiver)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref mTotalBets);
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Barrel missed CBet %"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Barrel missed CBet % Barrel bet missed River Bet missed River CBet"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Barrel missed CBet"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsMissedCbet; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "9042"; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Barrel missed CBet %: How often a player barrels when there was a BetFlop and CheckCalledFlop, or a BetFlop, CheckCalledFlop and Bet and CheckCalled Turn. Higher numbers are better for bluffing players as you cannot bluff an opponent if they are not betting the river."; } }
        /// <summary>
        /// No hover detail is given for this stat, unlike the bet-size stats that show the hand
        /// count.
        /// </summary>
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return ""; } }
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With 10 opportunities and 3 river bets the result is 0.3; the 1.0m factor keeps
                // it from truncating to 0, and decimal.MinValue is returned when no opportunity
                // was seen.
                return mTotalOpportunities > 0 ? 1.0m * mTotalBets / mTotalOpportunities : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mTotalOpportunities; }
        }

        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns an empty instance; counts from this one are not carried over.
            return new StatRiverBetVsMissedCBet();
        }
    }
}
