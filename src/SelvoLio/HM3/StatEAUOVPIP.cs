/*
 * Measures how often an early-position player voluntarily puts money in preflop when nobody has
 * opened before them. ProcessPlayerHand counts each early-position hand whose preflop situation is
 * Unopened. Matched hands with DidVpip true are counted a second time as VPIP hands. Value,
 * Denominator and MouseOverText read those two counters. Unlike the other early-position stats,
 * this class does not override UserStatname or NumericalSortKey1, leaving them to StatBase.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatEAUOVPIP : StatBase
    {
        /// <summary>
        /// Early-position hands that reached the player unopened; the divisor for Value and the
        /// figure Denominator returns.
        /// </summary>
        private int _positionCount =0;
        /// <summary>
        /// Unopened early-position hands with DidVpip true; incremented only inside the matched
        /// branch.
        /// </summary>
        private int _vpipCount = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
          // Only the Unopened situation counts. Hands facing limpers or raisers add nothing here.
          if (playerhand.Position == PositionType.EarlyPosition && playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened)
            {
               // Interlocked keeps counts exact when several threads feed one instance.
               Interlocked.Increment(ref _positionCount);
               if (playerhand.DidVpip==true)
               {
                  Interlocked.Increment(ref _vpipCount);
               }
            }
        }
    
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "EAUOVPIP"; }
        }
    
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Early Position VPIP When Unopened"; }
        }
    
        /// <summary>
        /// Shows both counts, e.g. "Total Hands: 50    VPIP Hands: 9".
        /// </summary>
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Early Position VPIP When Unopened. Total Hands: " + _positionCount  + "    VPIP Hands: " + _vpipCount ; }
        }
    
        public override Object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
              Decimal value;
              // For example, 9 VPIP hands out of 50 gives 9 * 1.0 / 50 = 0.18. With no matched
              // hands, Decimal.MinValue is returned instead of dividing by zero.
              value = _positionCount > 0 ? (Decimal)_vpipCount * 1.0m / (Decimal)_positionCount : Decimal.MinValue;
              return value;
            }
        }

        /// <summary>
        /// Boxed int sample size; zero exactly when Value is Decimal.MinValue.
        /// </summary>
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _positionCount;
            }
        }
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.General; }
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
    
        /// <summary>
        /// Unlike the other stats in this group, the search term here differs from Header.
        /// </summary>
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "vsNoOpen"; }
        }
      
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Object Clone()
        {
            // Returns a fresh instance at zero rather than a copy of the counts.
            return new StatEAUOVPIP();
        }
    }
}
