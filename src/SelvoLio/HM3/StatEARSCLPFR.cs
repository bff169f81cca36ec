/*
 * Measures how often an early-position player raises preflop when facing a raiser plus callers and
 * able to three-bet. ProcessPlayerHand filters each hand on position, preflop situation and
 * CouldThreeBet, then counts it. If the hand's preflop action string begins with "R", it is also
 * counted as a raise. Value divides the raise count by the filtered count, Denominator reports the
 * filtered count, and MouseOverText shows both raw figures. The counters are the only state, and
 * Clone starts a fresh instance at zero.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatEARSCLPFR : StatBase
    {
        /// <summary>
        /// Hands that passed all three filter tests; the divisor for Value and the figure
        /// Denominator returns.
        /// </summary>
        private int _positionCount =0;
        /// <summary>
        /// Matched hands whose action string starts with "R"; never incremented outside the matched
        /// branch.
        /// </summary>
        private int _pfrCount = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
          // Unlike StatEARSCLVPIP, this also requires CouldThreeBet, so hands where a three-bet
          // was not available never enter the sample.
          if (playerhand.Position == PositionType.EarlyPosition && playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers && playerhand.CouldThreeBet==true)
            {
               // Interlocked prevents lost updates if the same instance is fed hands from several
               // threads.
               Interlocked.Increment(ref _positionCount);
               // Only the first character decides: "R..." counts, and an R appearing later in the
               // string does not. StartsWith(string) is case-sensitive, so a lowercase "r" would
               // not match.
               if (playerhand.PreFlopActionsString.StartsWith("R"))
               {
                  Interlocked.Increment(ref _pfrCount);
               }
            }
        }
    
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "EARSCLPFR"; }
        }
    
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "EARSCLPFR"; }
        }
    
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "EARSCLPFR"; }
        }
         
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.Squeeze; }
        }
    
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "200"; }
        }
    
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Early Position PFR When Facing Hero Squeeze"; }
        }
    
        /// <summary>
        /// Exposes both raw counts, e.g. "Total Hands: 20    PFR Hands: 5".
        /// </summary>
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Early Position PFR When Facing Hero Squeeze. Total Hands: " + _positionCount  + "    PFR Hands: " + _pfrCount ; }
        }

        public override Object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
              Decimal value;
              // For example, 5 raises in 20 matched hands gives 5 * 1.0 / 20 = 0.25. With zero
              // matched hands, Decimal.MinValue is returned instead of dividing by zero.
              value = _positionCount > 0 ? (Decimal)_pfrCount * 1.0m / (Decimal)_positionCount : Decimal.MinValue;
              return value;
            }
        }

        /// <summary>
        /// Boxed int sample size behind Value. A zero here pairs with Value's Decimal.MinValue.
        /// </summary>
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _positionCount;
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
            // Produces a new zeroed instance; the accumulated counts are not carried over.
            return new StatEARSCLPFR();
        }


    }
}
