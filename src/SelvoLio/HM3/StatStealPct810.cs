/*
 * Counts, for one player, how often a preflop raise came from the cutoff, button or small blind
 * when the pot was still unopened and the stack was between 8 and 10 big blinds. The result is
 * reported as a fraction. Each hand passed to ProcessPlayerHand may bump two shared counters.
 * Value, Denominator and MouseOverText read those counters back, and Clone hands out a new
 * instance whose counters start at zero.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatStealPct810 : StatBase
    {
        /// <summary>
        /// Hands that passed all three filters in ProcessPlayerHand; this is the denominator of
        /// Value.
        /// </summary>
        private int numStealOpps;
        /// <summary>
        /// Subset of the opportunity hands in which the player also raised preflop, so it never
        /// exceeds numStealOpps.
        /// </summary>
        private int numSteals;        

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened)
                return;
            // Both ends are inclusive: 8 and 10 pass, while anything above 10 or below 8 is
            // dropped before any counter moves.
            if (playerhand.StackSizeInBb > 10 || playerhand.StackSizeInBb < 8)
                return;
            if (playerhand.Position != PositionType.Cutoff && playerhand.Position != PositionType.Button && playerhand.Position != PositionType.SmallBlind)
                return;

            // The opportunity is recorded before DidPfr is checked, so a qualifying hand that was
            // not raised still lowers the percentage. Interlocked keeps the count exact if hands
            // are processed on several threads at once.
            Interlocked.Increment(ref this.numStealOpps);

            if (!playerhand.DidPfr)
                return;

            Interlocked.Increment(ref this.numSteals);           
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Steal%(8-10b)"; 
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Steal% 8to10bb -smallpot -multiway -notes"; 
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "StealPct810"; 
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.Steal;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "501";
            }
        }        

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Historical Steal Percentage\r\n(8-10bb)";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Steals: " + this.numSteals.ToString() + "\r\nSteal Opportunities: " + this.numStealOpps.ToString();
            }
        }        

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Yields a fraction, not a percentage: 3 steals out of 12 opportunities gives
                // 0.25. With no opportunities, decimal.MinValue is returned instead of dividing by
                // zero, which marks the stat as having no data.
                return this.numStealOpps > 0 ? new decimal(this.numSteals) * 1.0m / new decimal(this.numStealOpps) : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.numStealOpps;
            }
        }        

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a fresh instance with zeroed counters; the counts gathered by this instance
            // are not carried over.
            return new StatStealPct810();
        }
    }
}
