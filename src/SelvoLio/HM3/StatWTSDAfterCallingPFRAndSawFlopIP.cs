/*
 * Gives the same showdown-rate stat as the plain PFR flop version, limited to hands where the
 * player was in position on the flop. Each ProcessPlayerHand call tests the hand and updates two
 * shared counters. Value, Denominator and MouseOverText derive their output from those counts, and
 * Clone returns a new instance with empty counts.
 */
namespace SelvoLio.HM3
{
    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatWTSDAfterCallingPFRAndSawFlopIP : StatBase
    {
        // ReSharper disable once InconsistentNaming
        private int _sawFlop;
        private int _sawShowdown;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The first three tests match the unrestricted stat exactly, so any hand counted here
            // would also be counted there for the same input. InPositionOnFlop narrows it further.
            if (playerhand.SawFlop &&
                playerhand.PreFlopActionsString == "CCR" &&
                playerhand.CouldThreeBet &&
                playerhand.InPositionOnFlop)
            {
                // Atomic increments mean parallel processing loses no counts. The showdown counter
                // is nested, so it stays at or below the flop counter.
                Interlocked.Increment(ref _sawFlop);
                if (playerhand.SawShowdown)
                {
                    Interlocked.Increment(ref _sawShowdown);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "WTSDFPFRIP"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "wwsdafterpfrandflopip wwsdfpfrip wwsdafterpfrandsawflopip wwsdafpfrflopip wtsdfpfrip wtsdafterpfrandflopip wtsdfterpfrandsawflopip wtsdafterpfrsfip wwsdafterpfrsfip"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "WTSD (% of flops seen) after PFR In Position"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Showdown; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "PFRCallFlop"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Went to Showdown Percent when called PFR then saw the flop In Position"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Hands wwsdf + pfr and flop seen In Position: " + _sawShowdown + "/" + _sawFlop; }
        }

        public override object Value
        {
            // Returns a fraction, not a value times 100: 2 showdowns over 8 hands yields 0.25m.
            // Zero hands yields decimal.MinValue, a marker that avoids division by zero.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (_sawFlop > 0) ? ((decimal) _sawShowdown)*1.0m/((decimal) _sawFlop) : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Returns the qualifying hand count boxed as an int, the same number shown after the
            // slash in MouseOverText.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _sawFlop; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a blank tally, and the accumulated counts stay with this instance.
            return new StatWTSDAfterCallingPFRAndSawFlopIP();
        }
    }
}
