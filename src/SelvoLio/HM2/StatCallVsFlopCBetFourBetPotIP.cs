/*
 * Measures how often a player calls a flop continuation bet in a pot that qualifies through a
 * four-bet or a longer preflop action string. ProcessPlayerHand first filters each hand. It counts
 * an opportunity only when the cbet was folded to, called or raised, and counts a hit only on a
 * call. Value is hits over opportunities, and Denominator is the opportunity count. Clone starts a
 * fresh tally at zero.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    #region Using directives

    using System.Runtime.CompilerServices;
    using System.Threading;

    #endregion
    
    public class StatCallVsFlopCBetFourBetPotIP : StatBase
    {
        /// <summary>
        /// Hands that passed the filter and responded to the cbet by folding, calling or raising.
        /// </summary>
        private int statCount; 
        /// <summary>
        /// Hands where the flop cbet was called. Because a call also satisfies the check before
        /// statCount, this never exceeds statCount.
        /// </summary>
        private int statFoldedCount;
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand is skipped if it faced no flop cbet. It is also skipped if it neither faced
            // nor made a four-bet and its preflop action string is at most two characters long.
            // Finally, it is skipped if the player checked the flop and the flop action string is
            // longer than one character. A hand with neither four-bet flag can therefore still
            // qualify when its preflop string has three or more characters.
            if (playerhand.FacingFlopContinuationBet == false || 
                (playerhand.FacingPreflopFourBet == false && 
                    playerhand.DidFourBet == false && 
                    playerhand.PreflopActionsString.Length <= 2) || 
                (playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1)) 
                return; 
            // A hand that passed the filter but has none of the three response flags adds nothing
            // to the denominator.
            if (playerhand.FoldedToFlopContinuationBet || 
                playerhand.CalledFlopContinuationBet || 
                playerhand.RaisedFlopContinuationBet) 
                Interlocked.Increment(ref statCount);
            // Only a call counts as a hit; folds and raises stay as opportunities without hits.
            if (playerhand.CalledFlopContinuationBet == false) 
                return;
            Interlocked.Increment(ref statFoldedCount);
        }
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Call Flop CBet FourBet Pot IP";
            }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Call Flop CBet FourBet Pot IP;Calling Flop CBet FourBet Pot IP";
            }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Call Flop CBet vs Four-Bet Pot In-Position";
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
                return "The Call vs Flop CBet IP for hands where the bet is into the four bettor.";
            }
        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Call Flop CBet vs Four-Bet Pot In-Position";
            }
        }
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get
            {
                // With no opportunities this returns decimal.MinValue instead of dividing by zero;
                // e.g. 1 call out of 4 responses gives 0.25.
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
            // A new instance begins with both counters at zero.
            return new StatCallVsFlopCBetFourBetPotIP();
        }
    }
}
