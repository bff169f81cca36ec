/*
 * Measures how often an early-position player raises preflop when facing a single raiser with a
 * three-bet available. ProcessPlayerHand admits a hand only if position, preflop situation and
 * CouldThreeBet all match. It counts each admitted hand, and counts it again as a raise if the
 * preflop action string begins with "R". Value divides raises by admitted hands, Denominator
 * reports the admitted count, and MouseOverText lists both. The counters are the only state; Clone
 * yields a new zeroed instance.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatEARSRPFR : StatBase
    {
        /// <summary>
        /// Admitted hands; the divisor in Value and the number Denominator returns.
        /// </summary>
        private int _positionCount =0;
        /// <summary>
        /// Admitted hands whose action string starts with "R"; incremented only inside the admitted
        /// branch.
        /// </summary>
        private int _pfrCount = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
          // CouldThreeBet must be true as well, so spots with no three-bet option are left out of
          // the sample, unlike in StatEARSRVPIP.
          if (playerhand.Position == PositionType.EarlyPosition && playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser && playerhand.CouldThreeBet==true)
            {
               // Interlocked keeps concurrent increments on one instance from being lost.
               Interlocked.Increment(ref _positionCount);
               // Only the first action matters: a string that starts with "R" counts, and one
               // where R appears later does not. The comparison is case-sensitive.
               if (playerhand.PreFlopActionsString.StartsWith("R"))
               {
                  Interlocked.Increment(ref _pfrCount);
               }
            }
        }
    
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "EARSRPFR"; }
        }
    
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "EARSRPFR"; }
        }
    
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "EARSRPFR"; }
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
            get { return "Early Position PFR When Facing Hero Raise"; }
        }
    
        /// <summary>
        /// Shows the raw numbers, e.g. "Total Hands: 10    PFR Hands: 2".
        /// </summary>
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Early Position PFR When Facing Hero Raise. Total Hands: " + _positionCount  + "    PFR Hands: " + _pfrCount ; }
        }

        public override Object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
              Decimal value;
              // For example, 2 raises in 10 admitted hands gives 2 * 1.0 / 10 = 0.2. With no
              // admitted hands, Decimal.MinValue is returned rather than dividing by zero.
              value = _positionCount > 0 ? (Decimal)_pfrCount * 1.0m / (Decimal)_positionCount : Decimal.MinValue;
              return value;
            }
        }

        /// <summary>
        /// Boxed int sample size; zero exactly when Value returns Decimal.MinValue.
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
            // Creates a new instance with both counters at zero; the current counts are not
            // copied.
            return new StatEARSRPFR();
        }


    }
}
