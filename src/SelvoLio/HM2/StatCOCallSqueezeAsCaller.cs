/*
 * Counts cutoff hands where the player faced a squeeze after having called, and how many of those
 * hands had a preflop action string starting with a fixed prefix. Some preflop all-in hands are
 * left out by comparing the whole action string with a fixed value. ProcessPlayerHand updates the
 * two counters atomically per hand. Value, Denominator and MouseOverText read them afterwards.
 * Clone starts a new instance at zero, and the sort key matches the one in
 * StatCOCallSqueezeAsRaiser.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatCOCallSqueezeAsCaller : StatBase
    {
        /// <summary>
        /// Opportunity count. It never falls below _handsCOCallSqueezeAsCaller, because that
        /// counter is only incremented after this one.
        /// </summary>
        int _handsFacingSqueezeAsCaller = 0;
        int _handsCOCallSqueezeAsCaller = 0;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand is rejected in three cases: the player was not facing a squeeze as a caller,
            // the player was all-in preflop and the action string equals one exact value, or the
            // seat was not the cutoff. The all-in test needs both parts, so an all-in hand with
            // any other action string still counts.
            if (!playerhand.FacingSqueezeAsCaller || (playerhand.AllInOnPreflop && playerhand.PreflopActionsString == Crypto.Crypto.U8G9dPAPRkg(4494)) || playerhand.Position != PositionType.Cutoff)
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref _handsFacingSqueezeAsCaller);
            // Success is a prefix match on the action string, not a flag. A longer action string
            // that begins with the prefix also counts.
            if (!playerhand.PreflopActionsString.StartsWith(Crypto.Crypto.U8G9dPAPRkg(110432)))
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref _handsCOCallSqueezeAsCaller);
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(159032);
            }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(159092);
            }
        }
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(159176);
            }
        }
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsSqueezer;
            }
        }
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Uses the same lookup index as NumericalSortKey1 in StatCOCallSqueezeAsRaiser, so
                // both stats return the same sort key.
                return Crypto.Crypto.U8G9dPAPRkg(110650);
            }
        }
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(159236);
            }
        }
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Shows the opportunity count first, then the success count.
                return Crypto.Crypto.U8G9dPAPRkg(159390) + _handsFacingSqueezeAsCaller.ToString() + Crypto.Crypto.U8G9dPAPRkg(159450) + _handsCOCallSqueezeAsCaller.ToString();
            }
        }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Success fraction: 2 of 8 squeezes faced gives 0.25. When no squeeze was faced
                // the getter returns decimal.MinValue instead of dividing by zero.
                return _handsFacingSqueezeAsCaller > 0 ? ((decimal)_handsCOCallSqueezeAsCaller * 1.0M / (decimal)_handsFacingSqueezeAsCaller) : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the opportunity count as a boxed int.
                return _handsFacingSqueezeAsCaller;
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
                return StatDataTypes.Percentage;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a new instance with empty counters.
            return new StatCOCallSqueezeAsCaller();
        }
    }
}
