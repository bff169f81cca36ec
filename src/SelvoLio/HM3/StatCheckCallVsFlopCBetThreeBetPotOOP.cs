/*
 * Measures how often a hand that checked the flop and then faced a flop continuation bet goes on
 * to call it, in a three-bet pot with no pre-flop four-bet. ProcessPlayerHand filters each hand
 * and bumps two counters with atomic increments: one for every answered bet and one for every
 * call. Value divides the second counter by the first, and Denominator exposes the first. The
 * other properties return fixed labels, a category, a sort key and type metadata. Clone gives back
 * a new instance whose counters start at zero.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatCheckCallVsFlopCBetThreeBetPotOOP : StatBase
    {
        /// <summary>
        /// Number of qualifying hands in which the flop continuation bet was folded to, called or
        /// raised; it is the divisor for Value.
        /// </summary>
        private int opportunityCount;
        /// <summary>
        /// Number of those hands that called; it only rises on hands that have already raised
        /// opportunityCount, so after processing it is at most opportunityCount.
        /// </summary>
        private int callCount;

        /// <summary>
        /// Adds one hand to the counters; Interlocked.Increment lets several threads feed hands
        /// into the same instance without losing counts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
	        
            // All six tests must hold: the flop action string needs more than one character, a
            // non-empty FirstThreeBetPlayerName marks the pot as three-bet, and a pre-flop
            // four-bet faced or made drops the hand.
            if (playerhand.FacingFlopContinuationBet && playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1 && playerhand.FirstThreeBetPlayerName != string.Empty && playerhand.FacingPreFlopFourBet == false && playerhand.DidFourBet == false)                       
            {
	            // A hand that passes the filter but has none of the three response flags set is
	            // left out of both counters.
	            if (playerhand.FoldedToFlopContinuationBet || playerhand.CalledFlopContinuationBet || playerhand.RaisedFlopContinuationBet)
	            {
		            Interlocked.Increment(ref opportunityCount);
	            }

	            // Checked separately, but CalledFlopContinuationBet is also one of the three
	            // alternatives above, so every call is paired with an opportunity.
	            if (playerhand.CalledFlopContinuationBet)
	            {
		            Interlocked.Increment(ref callCount);
	            }
            }
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a fresh instance with zeroed counters, not a copy of the counts gathered so
            // far.
            return new StatCheckCallVsFlopCBetThreeBetPotOOP();
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "FcC";}
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {  return "vsFlopCBetThreeBetPotOOP,vsFlopCBetPotOOP";}
        }

        //user facing name
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Fold to Flop CBet Threebet Pot OOP"; }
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
                // The same fixed key is returned by the other CheckCall stat classes alongside
                // this one.
                return "0010-";
            }
                        
        }

        public override string  HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Fold to Flop CBet Threebet Pot OOP"; }
        }        

        public override string  MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Fold to Flop CBet Threebet Pot OOP"; }                    
        }

        public override object  Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
	            // Example: 3 calls out of 4 opportunities gives 0.75m, and the decimal cast keeps
	            // this from being integer division, which would give 0. With no opportunities,
	            // decimal.MinValue is returned instead of dividing by zero.
	            return opportunityCount > 0 ?  ((decimal) callCount * 1.0m / opportunityCount) : decimal.MinValue;
            }
                        
        }

        public override object  Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
	            // Boxed count of answered bets, not of all hands processed.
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
                // Value holds a fraction from 0 to 1, as computed above.
                return StatDataTypes.Percentage;
            }
                        
        }



    }

}
