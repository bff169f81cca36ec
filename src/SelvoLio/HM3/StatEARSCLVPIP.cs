/*
 * Measures how often an early-position player voluntarily puts money in preflop when facing a
 * raiser plus callers. ProcessPlayerHand keeps only hands with that position and preflop situation
 * and counts them. Matched hands with DidVpip true are also counted as VPIP hands. Value is the
 * VPIP share of matched hands, Denominator is the matched count, and MouseOverText prints both
 * numbers. Both counters live only in this instance; Clone returns a new one with zero counts.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatEARSCLVPIP : StatBase
    {
        /// <summary>
        /// Hands in early position facing RaiserPlusCallers; the divisor for Value and the figure
        /// Denominator returns.
        /// </summary>
        private int _positionCount =0;
        /// <summary>
        /// Matched hands with DidVpip true; only incremented after _positionCount has been.
        /// </summary>
        private int _vpipCount = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
          // No CouldThreeBet test here, so this sample can be larger than the one StatEARSCLPFR
          // builds from the same hands.
          if (playerhand.Position == PositionType.EarlyPosition && playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers)
            {
               // Interlocked keeps the count exact when several threads process hands on one
               // instance.
               Interlocked.Increment(ref _positionCount);
               // Any VPIP counts, whether a call or a raise. The PFR variant instead looks at the
               // first letter of the action string.
               if (playerhand.DidVpip==true)
               {
                  Interlocked.Increment(ref _vpipCount);
               }
            }
        }
    
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "EARSCLVPIP"; }
        }
    
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "EARSCLVPIP"; }
        }
    
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "EARSCLVPIP"; }
        }
         
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.vsSqueezer; }
        }
    
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "200"; }
        }
    
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Early Position VPIP When Facing Hero Squeeze"; }
        }
    
        /// <summary>
        /// Shows both raw counts, e.g. "Total Hands: 8    VPIP Hands: 6".
        /// </summary>
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Early Position VPIP When Facing Hero Squeeze. Total Hands: " + _positionCount  + "    VPIP Hands: " + _vpipCount ; }
        }

        public override Object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
              Decimal value;
              // For example, 6 VPIP hands out of 8 gives 6 * 1.0 / 8 = 0.75. When no hand matched,
              // Decimal.MinValue comes back instead of a division by zero.
              value = _positionCount > 0 ? (Decimal)_vpipCount * 1.0m / (Decimal)_positionCount : Decimal.MinValue;
              return value;
            }
        }

        /// <summary>
        /// Boxed int count of matched hands, letting consumers see how large the sample behind
        /// Value is.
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
            // Returns a fresh instance with zeroed counters instead of copying this one's counts.
            return new StatEARSCLVPIP();
        }


    }
}
