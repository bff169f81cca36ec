/*
 * Measures how often a hand that checked the turn and then faced a turn continuation bet calls it,
 * in a pot with no pre-flop three-bet or four-bet. ProcessPlayerHand applies that filter, then
 * atomically counts answered bets as opportunities and calls as successes. Value is the call
 * fraction, and Denominator is the number of opportunities. The remaining overrides return fixed
 * text, category, sort key and type metadata. Clone returns an instance with both counters at
 * zero.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatCheckCallVsTurnCBetRaisedPotOOP : StatBase
    {
        /// <summary>
        /// Qualifying hands in which the turn continuation bet was folded to, called or raised;
        /// divisor for Value.
        /// </summary>
        private int opportunityCount;
        /// <summary>
        /// Calls among those hands; it never rises without opportunityCount rising for the same
        /// hand.
        /// </summary>
        private int callCount;

        /// <summary>
        /// Atomic increments let several threads process hands into one instance without losing
        /// counts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The first three pre-flop tests are the exact negation of the pre-flop clause in
            // StatCheckCallVsTurnCBetFourBetPotOOP, so no hand counts in both. The remaining tests
            // exclude three-bet pots: a three-bet faced or made, or a hand that could three-bet
            // whose pre-flop action string is exactly "raises".
            if (playerhand.FacingTurnContinuationBet && playerhand.CheckTurn && playerhand.TurnActionsString.Length > 1 && 
                    playerhand.FacingPreFlopFourBet == false && 
                    playerhand.DidFourBet == false && 
                    playerhand.PreFlopActionsString.Length <= 2 && 
                    playerhand.FacingPreFlopThreeBet == false && 
                    playerhand.DidThreeBet == false && 
                    (playerhand.CouldThreeBet == false || playerhand.PreFlopActionsString != "raises")
                )   
            {
	            // A fold, call or raise flag is required before the hand counts as an opportunity.
	            if (playerhand.FoldedToTurnContinuationBet || playerhand.CalledTurnContinuationBet || playerhand.RaisedTurnContinuationBet)
	            {
		            Interlocked.Increment(ref opportunityCount);
	            }

	            // A call also satisfies the previous test, so this increment always follows an
	            // opportunity increment.
	            if (playerhand.CalledTurnContinuationBet)
	            {
		            Interlocked.Increment(ref callCount);
	            }
            }
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns an empty instance rather than duplicating the accumulated counts.
            return new StatCheckCallVsTurnCBetRaisedPotOOP();
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "TrC";}
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {  return "vsTurnCBetRaisedPotOOP,vsTurnCBetPotOOP";}
        }

        //user facing name
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Fold to Turn CBet Raised Pot OOP"; }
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
                // Shares this constant key with the other CheckCall stat classes here.
                return "0010-";
            }
                        
        }

        public override string  HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Fold to Turn CBet Raised Pot OOP"; }
        }        

        public override string  MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Fold to Turn CBet Raised Pot OOP"; }                    
        }

        public override object  Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
	            // Example: 5 calls out of 20 opportunities returns 0.25m; the decimal cast avoids
	            // integer division, which would return 0. When no opportunity has been seen,
	            // decimal.MinValue is returned in place of a ratio.
	            return opportunityCount > 0 ? ((decimal)callCount * 1.0m / opportunityCount) : decimal.MinValue;
            }
                        
        }

        public override object  Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
	            // Boxed divisor of Value: answered bets, not every hand passed in.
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
