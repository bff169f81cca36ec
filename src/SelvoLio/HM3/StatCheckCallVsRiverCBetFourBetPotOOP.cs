/*
 * Measures how often a hand that checked the river and then faced a river continuation bet calls
 * it, where pre-flop saw a four-bet faced or made or a pre-flop action string longer than two
 * characters. Each filtered hand that folded, called or raised adds one opportunity, and a call
 * also adds one to the call count. Both counters use atomic increments. Value turns them into a
 * decimal fraction and Denominator reports the opportunity count. The remaining properties are
 * fixed metadata, and Clone returns a zeroed instance.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatCheckCallVsRiverCBetFourBetPotOOP : StatBase
    {
        /// <summary>
        /// Answered river continuation bets among qualifying hands; divisor for Value.
        /// </summary>
        private int opportunityCount;
        /// <summary>
        /// Calls among those answered bets; never bumped without opportunityCount also being bumped
        /// for the same hand.
        /// </summary>
        private int callCount;

        /// <summary>
        /// Thread-safe tally of one hand; the counters only ever grow, since nothing here resets
        /// them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The pre-flop clause admits a hand on any of three grounds, for example a hand with
            // neither four-bet flag but a three-character pre-flop action string. It is the exact
            // negation of the first three pre-flop tests in StatCheckCallVsRiverCBetRaisedPotOOP,
            // so no river spot is counted by both stats.
            if (playerhand.FacingRiverContinuationBet && playerhand.CheckRiver && playerhand.RiverActionsString.Length > 1&& (playerhand.FacingPreFlopFourBet|| playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2)
              )   
            {
	            // Hands that pass the filter without a fold, call or raise flag add nothing to
	            // either counter.
	            if (playerhand.FoldedToRiverContinuationBet || playerhand.CalledRiverContinuationBet || playerhand.RaisedRiverContinuationBet)
	            {
		            Interlocked.Increment(ref opportunityCount);
	            }

	            // CalledRiverContinuationBet is one of the alternatives just tested, so each call
	            // here has already been counted as an opportunity.
	            if (playerhand.CalledRiverContinuationBet)
	            {
		            Interlocked.Increment(ref callCount);
	            }
            }
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // New object with both counters at zero; accumulated counts are not carried over.
            return new StatCheckCallVsRiverCBetFourBetPotOOP();
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "RcC";}
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {  return "vsRiverCBetFourBetPotOOP,vsRiverCBetPotOOP";}
        }

        //user facing name
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Fold to River CBet Fourbet Pot OOP"; }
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
                // Same fixed key as the sibling CheckCall stat classes.
                return "0010-";
            }
                        
        }

        public override string  HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Fold to River CBet Fourbet Pot OOP"; }
        }        

        public override string  MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Fold to River CBet Fourbet Pot OOP"; }                    
        }

        public override object  Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
	            // Example: 2 calls over 5 opportunities yields 0.4m; without the decimal cast the
	            // integer division would yield 0. Zero opportunities return decimal.MinValue
	            // rather than throwing on division by zero.
	            return opportunityCount > 0 ?  ((decimal) callCount * 1.0m / opportunityCount) : decimal.MinValue;
            }
                        
        }

        public override object  Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
	            // Returned boxed; counts answered bets, not hands seen.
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
                // Matches Value, which is a 0 to 1 fraction.
                return StatDataTypes.Percentage;
            }
                        
        }



    }

}
