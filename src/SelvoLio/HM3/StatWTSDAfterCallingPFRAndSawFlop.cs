/*
 * Computes a percentage stat: how often a player reached showdown in hands where they saw the
 * flop, had a preflop action string of exactly "CCR" and could three-bet. ProcessPlayerHand is
 * called once per player hand and bumps two shared counters. Value, Denominator and MouseOverText
 * read those counters afterwards. Clone produces a fresh zeroed instance for a separate tally.
 */
namespace SelvoLio.HM3
{
    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatWTSDAfterCallingPFRAndSawFlop : StatBase
    {
        // ReSharper disable once InconsistentNaming
        private int _sawFlop;
        private int _sawShowdown;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // All three conditions must hold, and the string comparison is exact and
            // case-sensitive. Any other preflop sequence is ignored and touches neither counter.
            if (playerhand.SawFlop &&
                playerhand.PreFlopActionsString == "CCR" &&
                playerhand.CouldThreeBet)
            {
                // Interlocked keeps the counts exact if hands are processed on several threads.
                // Showdowns are counted only inside this branch, so _sawShowdown never exceeds
                // _sawFlop.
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
            get { return "WTSDFPFR"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "wwsdafterpfrandflop wwsdfpfr wwsdafterpfrandsawflop wwsdafpfrflop wtsdfpfr wtsdafterpfrandflop wtsdfterpfrandsawflop wtsdafterpfrsf wwsdafterpfrsf"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "WTSD (% of flops seen) after PFR"; }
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
            get { return "Went to Showdown Percent when called PFR then saw the flop"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Hands wwsdf + pfr and flop seen: " + _sawShowdown + "/" + _sawFlop; }
        }

        public override object Value
        {
            // For example, 3 showdowns over 12 qualifying flops gives 0.25m. With no qualifying
            // hands it returns decimal.MinValue rather than dividing by zero.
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
            // Counters are not copied, so the clone starts at zero.
            return new StatWTSDAfterCallingPFRAndSawFlop();
        }
    }
}
