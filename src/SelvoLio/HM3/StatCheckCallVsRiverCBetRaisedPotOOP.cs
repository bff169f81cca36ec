/*
 * Measures how often a hand that checked the river and then faced a river continuation bet calls
 * it, in a pot that saw no pre-flop three-bet or four-bet. ProcessPlayerHand applies the filter,
 * then atomically counts answered bets as opportunities and calls as successes. Value is the ratio
 * of the two counters, and Denominator is the opportunity count. The other overrides return
 * constant text, category, sort key and type values. Clone yields a new instance with empty
 * counters.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatCheckCallVsRiverCBetRaisedPotOOP : StatBase
    {
        /// <summary>
        /// Qualifying hands where the river continuation bet was folded to, called or raised;
        /// divisor for Value.
        /// </summary>
        private int opportunityCount;
        /// <summary>
        /// Calls among those hands; always incremented together with opportunityCount, so it cannot
        /// outgrow it.
        /// </summary>
        private int callCount;

        /// <summary>
        /// Interlocked.Increment keeps counts exact if hands are processed on several threads at
        /// once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The first three pre-flop tests negate the pre-flop test of
            // StatCheckCallVsRiverCBetFourBetPotOOP. The last three negate that of
            // StatCheckCallVsRiverCBetThreeBetPotOOP. A hand counted here is therefore counted by
            // neither of those stats, and a hand with a two-character pre-flop string and no
            // three-bet or four-bet flags lands only here.
            if (playerhand.FacingRiverContinuationBet && playerhand.CheckRiver && playerhand.RiverActionsString.Length > 1 && 
                    playerhand.FacingPreFlopFourBet == false && 
                    playerhand.DidFourBet == false && 
                    playerhand.PreFlopActionsString.Length <= 2 && 
                    playerhand.FacingPreFlopThreeBet == false && 
                    playerhand.DidThreeBet == false && 
                    (playerhand.CouldThreeBet == false || playerhand.PreFlopActionsString != "raises")
                )   
            {
	            // Passing the filter alone is not enough; one of the three response flags must be
	            // set for the hand to count.
	            if (playerhand.FoldedToRiverContinuationBet || playerhand.CalledRiverContinuationBet || playerhand.RaisedRiverContinuationBet)
	            {
		            Interlocked.Increment(ref opportunityCount);
	            }

	            // Because a call also satisfies the previous test, each increment here follows an
	            // opportunity increment for the same hand.
	            if (playerhand.CalledRiverContinuationBet)
	            {
		            Interlocked.Increment(ref callCount);
	            }
            }
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Starts over with zeroed counters instead of cloning the current counts.
            return new StatCheckCallVsRiverCBetRaisedPotOOP();
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "RrC";}
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {  return "vsRiverCBetRaisedPotOOP,vsRiverCBetPotOOP";}
        }

        //user facing name
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Fold to River CBet Raised Pot OOP"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return  StatCategories.vsContinuationBet;               
            }                        
        }


        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Shares this fixed key with the other CheckCall stat classes here.
                return "0010-";
            }
                        
        }

        public override string  HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Fold to River CBet Raised Pot OOP"; }
        }        

        public override string  MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Fold to River CBet Raised Pot OOP"; }                    
        }

        public override object  Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
	            // Example: 1 call over 4 opportunities gives 0.25m; the cast to decimal prevents
	            // integer division, which would give 0. When opportunityCount is 0,
	            // decimal.MinValue is returned in place of a ratio.
	            return opportunityCount > 0 ? ((decimal)callCount * 1.0m / opportunityCount) : decimal.MinValue;
            }
                        
        }

        public override object  Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
	            // Boxed count of answered bets that Value divides by.
	            return opportunityCount;
            }
                       
        }

        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
            
        }

        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Value is a 0 to 1 fraction, as computed above.
                return StatDataTypes.Percentage;
            }
                        
        }



    }

}
