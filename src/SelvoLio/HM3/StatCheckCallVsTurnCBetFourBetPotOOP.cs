/*
 * Measures how often a hand that checked the turn and then faced a turn continuation bet calls it,
 * where pre-flop saw a four-bet faced or made or a pre-flop action string longer than two
 * characters. Filtered hands with a fold, call or raise response add one opportunity, and calls
 * add one to the call count, using atomic increments. Value divides calls by opportunities, and
 * Denominator reports opportunities. The other properties supply constant metadata, and Clone
 * returns a fresh, zeroed instance.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatCheckCallVsTurnCBetFourBetPotOOP : StatBase
    {
        /// <summary>
        /// Qualifying hands whose turn continuation bet was folded to, called or raised; divisor
        /// for Value.
        /// </summary>
        private int opportunityCount;
        /// <summary>
        /// Calls among those hands; only increased on hands that also increased opportunityCount.
        /// </summary>
        private int callCount;

        /// <summary>
        /// Updates both counters for one hand; Interlocked.Increment keeps them exact under
        /// concurrent calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The pre-flop clause admits a hand with a four-bet faced or made, or any pre-flop
            // action string over two characters long. It is the exact negation of the first three
            // pre-flop tests in StatCheckCallVsTurnCBetRaisedPotOOP, so a turn spot is never
            // counted by both.
            if (playerhand.FacingTurnContinuationBet && playerhand.CheckTurn && playerhand.TurnActionsString.Length > 1 && (playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2))
            {
	            // Requires an actual response to the bet; a hand with none of these flags is
	            // ignored entirely.
	            if (playerhand.FoldedToTurnContinuationBet || playerhand.CalledTurnContinuationBet || playerhand.RaisedTurnContinuationBet)
	            {
		            Interlocked.Increment(ref opportunityCount);
	            }

	            // CalledTurnContinuationBet is among the alternatives above, so every call here
	            // has its matching opportunity.
	            if (playerhand.CalledTurnContinuationBet)
	            {
		            Interlocked.Increment(ref callCount);
	            }
            }
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // New instance with counters at zero; the current counts are not copied.
            return new StatCheckCallVsTurnCBetFourBetPotOOP();
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "TcC";}
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {  return "vsTurnCBetFourBetPotOOP,vsTurnCBetPotOOP";}
        }

        //user facing name
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Fold to Turn CBet Fourbet Pot OOP"; }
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
                // The same fixed key as the sibling CheckCall stat classes.
                return "0010-";
            }
                        
        }

        public override string  HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Fold to Turn CBet Fourbet Pot OOP"; }
        }        

        public override string  MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Fold to Turn CBet Fourbet Pot OOP"; }                    
        }

        public override object  Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
	            // Example: 4 calls out of 8 opportunities gives 0.5m, where integer division would
	            // give 0. With zero opportunities, decimal.MinValue comes back instead of a
	            // quotient.
	            return opportunityCount > 0 ? ((decimal)callCount * 1.0m / opportunityCount) : decimal.MinValue;
            }
                        
        }

        public override object  Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
	            // Boxed count of answered turn bets used as the divisor.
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
