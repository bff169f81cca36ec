/*
 * Measures how often an early-position player calls when facing a preflop three-bet.
 * ProcessPlayerHand counts each early-position hand with FacingPreFlopThreeBet true. Among those
 * hands, it separately counts the ones with CalledPreFlopThreeBet true. Value is the call share,
 * Denominator is the facing count, and MouseOverText shows both raw counts. The counters are the
 * only state; Clone returns a new zeroed instance.
 */
using System;
using System.Threading;
namespace SelvoLio.HM3
{
    //This is a subclass and inherits StatBase, a base class that defines how stats work.
    public class StatEPCall3Bet : StatBase
    {   
        /// <summary>
        /// Early-position hands that faced a preflop three-bet; divisor for Value and the figure
        /// Denominator returns.
        /// </summary>
        private int _epCount = 0;
        /// <summary>
        /// Of those hands, the ones where the three-bet was called; incremented only after
        /// _epCount.
        /// </summary>
        private int _calledThreeBetCount = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {  
          // The filter is not tied to a PreFlopActionFacingPlayer situation; any early-position
          // hand flagged as facing a three-bet qualifies.
          if (playerhand.Position == PositionType.EarlyPosition && playerhand.FacingPreFlopThreeBet==true)
            {
               // Interlocked keeps concurrent increments on one instance from being lost.
               Interlocked.Increment(ref _epCount);
               // Only a call counts toward the numerator. Hands where the player did anything else
               // still raise _epCount.
               if (playerhand.CalledPreFlopThreeBet==true)
               {
                  Interlocked.Increment(ref _calledThreeBetCount);
               }
            }
        }
    
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "EPCall3Bet"; }
        }
    
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "EPCall3Bet"; }
        }
    
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "EPCall3Bet"; }
        }
         
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.vsThreeBet; }
        }
    
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "200"; }
        }
    
        /// <summary>
        /// Unlike the other stats in this group, the hover text for the header is just the header
        /// name.
        /// </summary>
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "EPCall3Bet"; }
        }
    
        /// <summary>
        /// Shows both counts, e.g. "Total Hands: 10    Call3Bet Hands: 4".
        /// </summary>
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Early Position Call 3Bet. Total Hands: " + _epCount  + "    Call3Bet Hands: " + _calledThreeBetCount ; }
        }

        public override Object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
              Decimal value;
              // For example, 4 calls out of 10 three-bets faced gives 4 * 1.0 / 10 = 0.4. With no
              // three-bets faced, Decimal.MinValue is returned instead of dividing by zero.
              value = _epCount > 0 ? (Decimal)_calledThreeBetCount * 1.0m / (Decimal)_epCount : Decimal.MinValue;
              return value;
            }
        }

        /// <summary>
        /// Boxed int number of three-bets faced, reported separately from the fraction.
        /// </summary>
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _epCount;
            }
        }

        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }

        }

        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }

        }
     
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Object Clone()
        {
            // New instance with both counters at zero; the accumulated counts are not copied.
            return new StatEPCall3Bet();
        }


    }
}
