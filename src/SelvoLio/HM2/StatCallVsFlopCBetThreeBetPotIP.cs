/*
 * Measures how often a player calls a flop continuation bet in a three-bet pot. That pot is either
 * one with a three-bet faced or made, or one where CouldThreeBet is set and the preflop string is
 * exactly "cc". Four-bet pots and longer preflop strings are excluded. ProcessPlayerHand counts an
 * opportunity when the cbet was folded to, called or raised, and a hit on a call. Value and
 * Denominator read these two counters, and Clone starts over at zero.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    #region Using directives

    using System.Runtime.CompilerServices;
    using System.Threading;

    #endregion
    
    public class StatCallVsFlopCBetThreeBetPotIP : StatBase
    {
        /// <summary>
        /// Qualifying hands with a fold, call or raise response to the flop cbet; this is the
        /// divisor and the value returned by Denominator.
        /// </summary>
        private int statCount; 
        /// <summary>
        /// Qualifying hands where the cbet was called; it cannot exceed statCount because a call
        /// also passes the check before statCount.
        /// </summary>
        private int statFoldedCount;
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The parenthesised group rejects hands with no three-bet faced or made, unless
            // CouldThreeBet holds and the preflop string equals "cc". The four-bet, length and
            // flop-check terms that follow are separate top-level alternatives, not part of that
            // group. For example, a hand that faced a three-bet but has a three-character preflop
            // string is still skipped by the length test.
            if (playerhand.FacingFlopContinuationBet == false || 
                (playerhand.FacingPreflopThreeBet == false && 
                    playerhand.DidThreeBet == false && 
                    (playerhand.CouldThreeBet == false || playerhand.PreflopActionsString != "cc")) ||
                    playerhand.FacingPreflopFourBet ||
                    playerhand.DidFourBet || 
                    playerhand.PreflopActionsString.Length > 2 ||
                    (playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1)) 
                return;   
            // A qualifying hand with none of the three response flags leaves the denominator
            // unchanged.
            if (playerhand.FoldedToFlopContinuationBet || 
                playerhand.CalledFlopContinuationBet || 
                playerhand.RaisedFlopContinuationBet) 
                Interlocked.Increment(ref statCount);
            // Only a call is a hit; a raise or fold counts toward the denominator alone.
            if (playerhand.CalledFlopContinuationBet == false) 
                return;
            Interlocked.Increment(ref statFoldedCount);
        }
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Call Flop CBet ThreeBet Pot IP";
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
                return "Call Flop CBet vs ThreeBet Pot In-Position";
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
                return "The Call vs Flop CBet IP for hands where ThreeBet or BBDefenseVsSteal.";
            }
        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Call Flop CBet vs ThreeBet Pot In-Position";
            }
        }
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get
            {
                // An empty tally returns decimal.MinValue, avoiding division by zero. For example,
                // 3 calls out of 6 responses gives 0.5.
                return (this.statCount < 1) ? decimal.MinValue : (decimal)this.statFoldedCount * 1.0M / (decimal)this.statCount;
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
            // The new instance has zeroed counters, not a copy of this one's.
            return new StatCallVsFlopCBetThreeBetPotIP();
        }
    }
}
