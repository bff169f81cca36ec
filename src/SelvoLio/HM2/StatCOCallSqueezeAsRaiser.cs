/*
 * Counts cutoff hands where the player faced a squeeze after having raised, and how many of those
 * hands had a preflop action string beginning with a fixed prefix. One all-in case is dropped by
 * matching the whole action string exactly. ProcessPlayerHand updates the two counters atomically,
 * and the getters only read them. Value is the success fraction, with decimal.MinValue meaning no
 * data. The sort key is shared with StatCOCallSqueezeAsCaller, and Clone returns a fresh zeroed
 * instance.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatCOCallSqueezeAsRaiser : StatBase
    {
        /// <summary>
        /// Opportunity count. _handsCOCallSqueezeAsRaiser is incremented only after this one, so it
        /// stays at or below this value.
        /// </summary>
        int _handsFacingSqueezeAsRaiser = 0;
        int _handsCOCallSqueezeAsRaiser = 0;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Rejects the hand in three cases: it is not a squeeze faced as the raiser, it was
            // all-in preflop with an action string exactly equal to one value, or it was not in
            // the cutoff. The exact-match value comes from the same lookup index StatCO2LPFR uses
            // as its prefix.
            if (!playerhand.FacingSqueezeAsRaiser || (playerhand.AllInOnPreflop && playerhand.PreflopActionsString == Crypto.Crypto.U8G9dPAPRkg(4500)) || playerhand.Position != PositionType.Cutoff)
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref _handsFacingSqueezeAsRaiser);
            // Success needs the action string to start with the prefix. Hands that pass the filter
            // but fail this test count only as opportunities.
            if (!playerhand.PreflopActionsString.StartsWith(Crypto.Crypto.U8G9dPAPRkg(110950)))
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref _handsCOCallSqueezeAsRaiser);
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(159516);
            }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(159576);
            }
        }
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(159660);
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
                // Same sort key lookup as StatCOCallSqueezeAsCaller.NumericalSortKey1.
                return Crypto.Crypto.U8G9dPAPRkg(110650);
            }
        }
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(159720);
            }
        }
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Opportunity count first, then success count, each after a fixed text piece.
                return Crypto.Crypto.U8G9dPAPRkg(159874) + _handsFacingSqueezeAsRaiser.ToString() + Crypto.Crypto.U8G9dPAPRkg(159934) + _handsCOCallSqueezeAsRaiser.ToString();
            }
        }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Success fraction: 5 of 20 gives 0.25. With no opportunities the getter returns
                // decimal.MinValue.
                return _handsFacingSqueezeAsRaiser > 0 ? ((decimal)_handsCOCallSqueezeAsRaiser * 1.0M / (decimal)_handsFacingSqueezeAsRaiser) : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the opportunity count as a boxed int.
                return _handsFacingSqueezeAsRaiser;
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
            // Returns a new instance with zeroed counters.
            return new StatCOCallSqueezeAsRaiser();
        }
    }
}
