/*
 * Tracks how often an early-position player voluntarily puts money in preflop when facing two or
 * more limpers. ProcessPlayerHand ignores any hand outside that spot; a matching hand bumps the
 * spot counter, and also the VPIP counter if the player voluntarily put money in. Value turns the
 * two counters into a fraction, Denominator gives the sample size, and MouseOverText shows the raw
 * counts. The two counters are the only state and nothing here resets them; Clone hands out a new
 * zeroed instance instead.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatEA2LVPIP : StatBase
    {
        /// <summary>
        /// Hands that passed both the position and the two-plus-limpers test. It is the divisor in
        /// Value and the figure Denominator returns.
        /// </summary>
        private int _positionCount =0;
        /// <summary>
        /// Subset of the matched hands where DidVpip was true. It is only incremented inside the
        /// branch that already incremented _positionCount.
        /// </summary>
        private int _vpipCount = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
          // Both conditions must hold. An early-position hand in any other preflop situation adds
          // nothing to either counter.
          if (playerhand.Position == PositionType.EarlyPosition && playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
               // Interlocked keeps increments from being lost when several threads feed hands to
               // the same instance at once.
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
            get { return "EA2LVPIP"; }
        }
    
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "EA2LVPIP"; }
        }
    
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "EA2LVPIP"; }
        }
         
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.vsTwoPlusLimpers; }
        }
    
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "200"; }
        }
    
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Early Position VPIP When Facing 2+ Limpers"; }
        }
    
        /// <summary>
        /// Shows the raw counts behind the fraction, e.g. "Total Hands: 12    VPIP Hands: 3".
        /// </summary>
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Early Position VPIP When Facing 2+ Limpers. Total Hands: " + _positionCount  + "    VPIP Hands: " + _vpipCount ; }
        }

        public override Object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
              Decimal value;
              // The result is a fraction, not a percent: 3 VPIP hands out of 12 gives 3 / 1.0 / 12
              // = 0.25. With no matched hands the division is skipped and Decimal.MinValue is
              // returned instead of dividing by zero.
              value = _positionCount > 0 ? (Decimal)_vpipCount / 1.0m / (Decimal)_positionCount : Decimal.MinValue;
              return value;
            }
        }

        /// <summary>
        /// Boxed int sample size behind Value. It is zero exactly when Value returns
        /// Decimal.MinValue.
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
            // Returns a new instance with both counters at zero, not a copy of this instance's
            // counts.
            return new StatEA2LVPIP();
        }


    }
}
