/*
 * Works out, for the small blind, how often a player who could squeeze and did squeeze then folded
 * to a preflop 4-bet. ProcessPlayerHand is called once per player hand and raises two counters
 * with Interlocked, so concurrent calls do not lose counts. Value, Denominator and MouseOverText
 * read those counters back.
 */
using SelvoLio.HM3;
using System.Threading;
using SelvoLio;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatSBFoldAfterSqzVs4Bet : StatBase
    {
        /// <summary>
        /// Numerator: qualifying hands that ended in a fold to the 4-bet. It can never exceed
        /// squeezeVsPreflop4BetCount because it is only raised after that counter.
        /// </summary>
        private int squeezeFoldedToPreflop4BetCount;
        private int squeezeVsPreflop4BetCount;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Every condition must hold. Calling, folding to or raising the 4-bet is taken as
            // proof that one was faced, so a squeeze that drew no 4-bet is skipped.
            if (playerhand.Position != PositionType.SmallBlind || !playerhand.CouldSqueeze || !playerhand.DidSqueeze || (!playerhand.CalledPreflopFourBet && !playerhand.FoldedToPreflopFourBet && !playerhand.RaisedPreflopFourBet))
            {
                return;
            }
            // Counted before the fold test, so each qualifying hand is an opportunity whatever the
            // player did next.
            Interlocked.Increment(ref this.squeezeVsPreflop4BetCount);
            if (!(playerhand.FoldedToPreflopFourBet))
            {
                return;
            }
            Interlocked.Increment(ref this.squeezeFoldedToPreflop4BetCount);
        }
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB Squeeze/4Bet"; }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Small Blind, Squeeze, Preflop 4Bet, Fold"; }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB_SQZ_VS_PF4B"; }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Squeeze; }
        }
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "AF"; }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB's Fold to After Squeezing vs. Preflop 4Bet"; }
        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Hands where he was the Small Blind, could have squeezed, did squeeze, and faced a 4Bet\nOpportunities: " + this.squeezeVsPreflop4BetCount.ToString() + "\nFold: " + this.squeezeFoldedToPreflop4BetCount.ToString(); }
        }
        public override object Value
        {
            // A fraction, not a percent: 3 folds in 12 opportunities gives 0.25m. With no
            // opportunities it returns decimal.MinValue instead of dividing by zero, so readers
            // must treat that value as no data.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.squeezeVsPreflop4BetCount > 0 ? ((decimal)this.squeezeFoldedToPreflop4BetCount * 1.0m /(decimal)this.squeezeVsPreflop4BetCount) : decimal.MinValue; }
        }
        // Count opportunities here in case user wants to sort them
        public override object Denominator
        {
            // Returns the raw int opportunity count, boxed, not a decimal like Value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.squeezeVsPreflop4BetCount; }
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
            // Returns a fresh instance with both counters at zero, so accumulated counts are not
            // carried over.
            return new StatSBFoldAfterSqzVs4Bet();
        }
    }
}
