/*
 * Measures how often a hand that checked the river and then faced a river continuation bet calls
 * it, in a three-bet pot. A pot counts as three-bet when a three-bet was faced or made, or when
 * the hand could three-bet and its pre-flop action string is exactly "raises". Qualifying hands
 * with a fold, call or raise add an opportunity, and calls also add to the call count, both
 * through atomic increments. Value and Denominator expose the ratio and its divisor, and the other
 * properties are constants. Clone returns a zeroed instance.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatCheckCallVsRiverCBetThreeBetPotOOP : StatBase
    {
        /// <summary>
        /// Answered river continuation bets among qualifying hands; divisor for Value.
        /// </summary>
        private int opportunityCount;
        /// <summary>
        /// Calls among those hands; each one is matched by an opportunity increment, so it is at
        /// most opportunityCount.
        /// </summary>
        private int callCount;

        /// <summary>
        /// Counts one hand; the atomic increments allow concurrent calls on the same instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The == comparison with "raises" is ordinal and case-sensitive, so only that exact
            // string qualifies on the third ground. This pre-flop clause is the exact negation of
            // the last three pre-flop tests in StatCheckCallVsRiverCBetRaisedPotOOP, so a spot
            // passing the shared river checks falls into one stat or the other, never both.
            if (playerhand.FacingRiverContinuationBet && playerhand.CheckRiver && playerhand.RiverActionsString.Length > 1 && 
                    (playerhand.FacingPreFlopThreeBet || playerhand.DidThreeBet || (playerhand.CouldThreeBet && playerhand.PreFlopActionsString == "raises"))
                    )   
            {
	            // A hand with none of the three response flags adds nothing, even though it passed
	            // the filter.
	            if (playerhand.FoldedToRiverContinuationBet || playerhand.CalledRiverContinuationBet || playerhand.RaisedRiverContinuationBet)
	            {
		            Interlocked.Increment(ref opportunityCount);
	            }

	            // A call has already been counted by the test above, which keeps the two counters
	            // consistent.
	            if (playerhand.CalledRiverContinuationBet)
	            {
		            Interlocked.Increment(ref callCount);
	            }
            }
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a blank instance; the counts gathered so far stay with the original.
            return new StatCheckCallVsRiverCBetThreeBetPotOOP();
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "RcC";}
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {  return "vsRiverCBetThreeBetPotOOP,vsRiverCBetPotOOP";}
        }

        //user facing name
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Fold to River CBet Threebet Pot OOP"; }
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
                // Same fixed key as the other CheckCall stat classes alongside this one.
                return "0010-";
            }
                        
        }

        public override string  HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Fold to River CBet Threebet Pot OOP"; }
        }        

        public override string  MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Fold to River CBet Threebet Pot OOP"; }                    
        }

        public override object  Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
	            // Example: 3 calls over 10 opportunities returns 0.3m; integer division would have
	            // returned 0, hence the decimal cast. No opportunities yields decimal.MinValue
	            // rather than a division by zero.
	            return opportunityCount > 0 ? ((decimal)callCount * 1.0m / opportunityCount) : decimal.MinValue;
            }
                        
        }

        public override object  Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
	            // Boxed divisor of Value: answered bets, not hands processed.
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
                // The value is a 0 to 1 fraction, as computed above.
                return StatDataTypes.Percentage;
            }
                        
        }



    }

}
