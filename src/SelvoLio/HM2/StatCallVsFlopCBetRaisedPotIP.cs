/*
 * Measures how often a player calls a flop continuation bet in a pot raised preflop without a
 * three-bet or four-bet. ProcessPlayerHand discards hands outside that spot. It counts an
 * opportunity when the player folded to, called or raised the cbet, and counts a hit on a call.
 * The two counters feed Value and Denominator, and the other properties return fixed labels. Clone
 * gives an instance with empty counts.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    #region Using directives

    using System.Runtime.CompilerServices;
    using System.Threading;

    #endregion
    
    public class StatCallVsFlopCBetRaisedPotIP : StatBase
    {
        /// <summary>
        /// Qualifying hands where the player responded to the flop cbet by folding, calling or
        /// raising.
        /// </summary>
        private int statCount; 
        /// <summary>
        /// Qualifying hands where the cbet was called. It is bumped only when a call flag is set,
        /// so it never exceeds statCount.
        /// </summary>
        private int statFoldedCount;
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The hand must have faced a flop cbet. It must have no three-bet or four-bet faced or
            // made, and a preflop action string of at most two characters. It is also excluded
            // when CouldThreeBet is set and the string is exactly "cc", a case-sensitive match.
            // That "cc" case is the one the three-bet-pot stat accepts instead. A checked flop
            // with more than one flop action also excludes the hand.
            if (playerhand.FacingFlopContinuationBet == false || 
                playerhand.FacingPreflopThreeBet ||
                playerhand.DidThreeBet || 
                (playerhand.CouldThreeBet && playerhand.PreflopActionsString == "cc") ||
                playerhand.FacingPreflopFourBet ||
                playerhand.DidFourBet || 
                playerhand.PreflopActionsString.Length > 2 ||
                (playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1)) 
                return;   
            // A hand that passes the filter but shows none of the three responses is not counted
            // as an opportunity.
            if (playerhand.FoldedToFlopContinuationBet || 
                playerhand.CalledFlopContinuationBet || 
                playerhand.RaisedFlopContinuationBet) 
                Interlocked.Increment(ref statCount);
            // Folds and raises remain in the denominator only.
            if (playerhand.CalledFlopContinuationBet == false) 
                return;
            Interlocked.Increment(ref statFoldedCount);
        }
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Call Flop CBet Raised Pot IP";
            }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Call Flop CBet Raised Pot IP;Calling Flop CBet Raised Pot IP";
            }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Call Flop CBet vs Raised Pot In-Position";
            }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsContinuationBet;
            }
        }
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "0";
            }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "The Call vs Flop CBet IP for hands where there was a raise preflop but no three-bet.";
            }
        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Call Flop CBet vs Raised Pot In-Position";
            }
        }
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get
            {
                // When there are no opportunities, this returns decimal.MinValue rather than
                // dividing by zero. For example, 5 calls in 10 opportunities returns 0.5.
                return (this.statCount<1) ? decimal.MinValue : (decimal)this.statFoldedCount*1.0M / (decimal)this.statCount;
            }
        }
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.statCount;
            }
        }
        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }
        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public override object Clone()
        {
            // Counts are not copied; the clone starts from zero.
            return new StatCallVsFlopCBetRaisedPotIP();
        }
    }
}
