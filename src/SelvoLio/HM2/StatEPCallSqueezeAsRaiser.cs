/*
 * Counts early-position hands where the player faces a squeeze as the raiser, and how many of
 * those hands have a preflop action string that starts with a fixed prefix. It follows the same
 * counting scheme as the caller variant. ProcessPlayerHand filters each hand and bumps a
 * denominator and a subset numerator. Value turns the pair into a ratio, and MouseOverText shows
 * both counts. Clone gives back a fresh instance with zero counts.
 */
using SelvoLio.HM3;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading;

using static System.String;
using Enumerable = System.Linq.Enumerable;

namespace SelvoLio.HM2
{
    public class StatEPCallSqueezeAsRaiser : StatBase
    {
        /// <summary>
        /// Hands that passed every filter. It is the divisor in Value and is also exposed through
        /// Denominator.
        /// </summary>
        private int _epSqueezeRaiseDenominator;
        /// <summary>
        /// Incremented only after the denominator has already been incremented for the same hand,
        /// so it stays less than or equal to it.
        /// </summary>
        private int _epSqueezeRaiseNumerator;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // && is evaluated before ||. An all-in preflop hand is excluded only when its action
            // string equals the fixed string exactly. A hand not facing a squeeze as the raiser,
            // or not in early position, is always excluded.
            if (!playerhand.FacingSqueezeAsRaiser || playerhand.AllInOnPreflop && playerhand.PreflopActionsString == tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500) || playerhand.Position != PositionType.EarlyPosition)
                return;

            // Atomic increment, so concurrent calls on one instance keep an exact count.
            Interlocked.Increment(ref _epSqueezeRaiseDenominator);

            // A hand adds here only when its action string begins with the fixed prefix, a
            // culture-sensitive StartsWith check. Hands rejected by the guard above never reach
            // this line.
            if (playerhand.PreflopActionsString.StartsWith( tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110950) ))
                Interlocked.Increment(ref _epSqueezeRaiseNumerator);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Counters are not copied, so the clone begins at zero.
            return new StatEPCallSqueezeAsRaiser();
        }

        public override string Header
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(188546);
            }
        }

        public override string SearchTerms
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(188606);
            }
        }

        public override string UserStatname
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(188688);
            }
        }

        public override StatCategories Category
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Shares the vsSqueezer category with the caller variant.
                return StatCategories.vsSqueezer;
            }
        }

        public override string NumericalSortKey1
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Same sort-key argument as the caller variant.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110650);
            }
        }


        public override string HeaderMouseOverText
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(188748);
            }
        }

        public override string MouseOverText
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Shows the denominator first, then the numerator, separated by fixed text
                // fragments.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(188902) + _epSqueezeRaiseDenominator.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(188962) + _epSqueezeRaiseNumerator.ToString();
            }
        }

        public override object Value
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The ratio is numerator divided by denominator, and the 1.0 factor, new
                // decimal(10, 0, 0, false, 1), does not change it. For example, 1 match in 4 hands
                // gives 0.25. An empty stat returns decimal.MinValue instead of 0.
                return _epSqueezeRaiseDenominator > 0 
                    ? (decimal)_epSqueezeRaiseNumerator * new decimal( 10, 0, 0, false, (byte)1) / (decimal)_epSqueezeRaiseDenominator
                    : new decimal(-1, -1, -1, true, (byte)0);
            }
        }

        public override object Denominator 
        { 
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The raw count of qualifying hands.
                return _epSqueezeRaiseDenominator;
            }
        }

        public override StatAggregators Aggregator
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }
    }
}
