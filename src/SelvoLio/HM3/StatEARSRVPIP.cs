/*
 * Measures how often an early-position player voluntarily puts money in preflop when facing a
 * single raiser. ProcessPlayerHand counts every early-position hand whose preflop situation is
 * Raiser. Among those hands, it separately counts the ones with DidVpip true. Value expresses the
 * VPIP hands as a fraction of the matched hands, Denominator reports the matched count, and
 * MouseOverText shows both counts. The two counters are this instance's only state; Clone returns
 * a new instance starting at zero.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatEARSRVPIP : StatBase
    {
        /// <summary>
        /// Matched early-position hands facing one raiser; divisor for Value and the figure
        /// returned by Denominator.
        /// </summary>
        private int _positionCount =0;
        /// <summary>
        /// Matched hands where DidVpip was true; incremented only after _positionCount.
        /// </summary>
        private int _vpipCount = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
          // No CouldThreeBet test, so this sample can be larger than the one StatEARSRPFR builds
          // from the same hands.
          if (playerhand.Position == PositionType.EarlyPosition && playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser)
            {
               // Interlocked prevents lost counts when hands are processed on several threads
               // against one instance.
               Interlocked.Increment(ref _positionCount);
               if (playerhand.DidVpip==true)
               {
                  // Any voluntary entry counts here, whether a call or a raise.
                  Interlocked.Increment(ref _vpipCount);
               }
            }
        }
    
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "EARSRVPIP"; }
        }
    
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "EARSRVPIP"; }
        }
    
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "EARSRVPIP"; }
        }
         
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.vsOneRaiser; }
        }
    
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "200"; }
        }
    
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Early Position VPIP When Facing Hero Raise"; }
        }
    
        /// <summary>
        /// Prints both counters, e.g. "Total Hands: 4    VPIP Hands: 1".
        /// </summary>
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Early Position VPIP When Facing Hero Raise. Total Hands: " + _positionCount  + "    VPIP Hands: " + _vpipCount ; }
        }

        public override Object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
              Decimal value;
              // For example, 1 VPIP hand out of 4 gives 1 * 1.0 / 4 = 0.25. With zero matched
              // hands, Decimal.MinValue is returned instead of dividing by zero.
              value = _positionCount > 0 ? (Decimal)_vpipCount * 1.0m / (Decimal)_positionCount : Decimal.MinValue;
              return value;
            }
        }

        /// <summary>
        /// Boxed int sample size behind Value, reported separately from the fraction.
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
            // New instance with zeroed counters; no counts are carried over.
            return new StatEARSRVPIP();
        }


    }
}
