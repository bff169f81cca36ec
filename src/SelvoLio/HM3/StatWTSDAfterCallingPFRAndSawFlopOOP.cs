/*
 * Computes the showdown rate for hands where the player saw the flop out of position, had preflop
 * actions of exactly "CCR" and could three-bet. ProcessPlayerHand filters each hand and increments
 * shared counters, and the display and value properties read those counters. Clone hands out an
 * independent, zeroed copy.
 */
namespace SelvoLio.HM3
{
    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatWTSDAfterCallingPFRAndSawFlopOOP : StatBase
    {
        // ReSharper disable once InconsistentNaming
        private int _sawFlop;
        private int _sawShowdown;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Identical to the in-position filter except that the last test is
            // OutOfPositionOnFlop. A hand that fails any test is skipped with no effect.
            if (playerhand.SawFlop &&
                playerhand.PreFlopActionsString == "CCR" &&
                playerhand.CouldThreeBet &&
                playerhand.OutOfPositionOnFlop)
            {
                // Interlocked.Increment keeps each count exact when several threads process hands
                // at once.
                Interlocked.Increment(ref _sawFlop);
                // Showdown is only checked after the hand has already qualified, so the numerator
                // is a subset of the denominator.
                if (playerhand.SawShowdown)
                {
                    Interlocked.Increment(ref _sawShowdown);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "WTSDFPFROOP"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "wwsdafterpfrandflopoop wwsdfpfroop wwsdafterpfrandsawflopoop wwsdafpfrflopoop wtsdfpfroop wtsdafterpfrandflopoop wtsdfterpfrandsawflopoop wtsdafterpfrsfoop wwsdafterpfrsfoop"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "WTSD (% of flops seen) after PFR Out Of Position"; }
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
            get { return "Went to Showdown Percent when called PFR then saw the flop Out Of Position"; }
        }

        public override string MouseOverText
        {
            // Shows the numerator then the denominator, ending in "4/10" for four showdowns in ten
            // qualifying hands.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Hands wwsdf + pfr and flop seen Out Of Position: " + _sawShowdown + "/" + _sawFlop; }
        }

        public override object Value
        {
            // With 4 of 10 this returns 0.4m. An empty tally returns decimal.MinValue instead of
            // dividing by zero.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (_sawFlop > 0) ? ((decimal) _sawShowdown)*1.0m/((decimal) _sawFlop) : decimal.MinValue; }
        }

        public override object Denominator
        {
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
            // New instance with both counters at zero.
            return new StatWTSDAfterCallingPFRAndSawFlopOOP();
        }
    }
}
