/*
 * Counts, for any seat, the hands in which the player faced a single raiser preflop, and among
 * those, the hands in which the player called first. Value divides the second count by the first,
 * giving a fraction, and returns decimal.MinValue when no such hand has been seen. Unlike the
 * Cutoff stats in this namespace, there is no position filter.
 */
namespace SelvoLio.HM3
{
    public class StatColdCall : StatBase
    {
        private int coldCallOpportunities;
        private int coldCalls;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Only PreflopActionFacingPlayerType.Raiser qualifies. Unopened, limped and other
            // action types add nothing, and there is no IsHandPlayable or stack-size check.
            if (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser)
            {
                return;
            }
            // Atomic increment, so concurrent processing does not lose opportunities. coldCalls is
            // raised only after this, so it never exceeds coldCallOpportunities.
            System.Threading.Interlocked.Increment(ref this.coldCallOpportunities);
            // A hand counts as a cold call only when PreFlopCallFirst is set. Any other first
            // action leaves just the opportunity counted.
            if (!playerhand.PreFlopCallFirst)
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref this.coldCalls);
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "CC"; }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "ColdCall"; }
        }
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Cold-Call"; }
        }
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.ColdCall; }
        }
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "00-CC"; }
        }
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Cold-Call"; }
        }
        public override string MouseOverText
        {
            // Shows opportunities first, then calls, both as raw counts.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Total F St: " + this.coldCallOpportunities.ToString() + "\r\nCalled Limpers: " + this.coldCalls.ToString(); }
        }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                object result;
                if (this.coldCallOpportunities > 0)
                {
                    // Multiplying by 1.0 turns the count into a decimal so the division is not
                    // integer division. Example: 5 cold calls of 20 chances gives 5.0 / 20 = 0.25.
                    decimal numerator = new decimal(this.coldCalls) * new decimal(10, 0, 0, false, 1);
                    int denominator = this.coldCallOpportunities;
                    result = numerator / denominator;
                }
                else
                {
                    // decimal.MinValue marks that no raised pot has been faced yet, kept apart
                    // from a real 0 cold-call rate.
                    result = decimal.MinValue;
                }
                return result;
            }
        }
        public override object Denominator
        {
            // Boxed int count, the same value used as the divisor in Value.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.coldCallOpportunities; }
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
        public override object Clone()
        {
            // The clone has zero opportunities and zero calls, whatever this instance has counted.
            return new StatColdCall();
        }
    }
}
