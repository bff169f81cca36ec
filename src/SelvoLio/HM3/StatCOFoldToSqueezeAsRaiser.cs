/*
 * For each hand in which the Cutoff player raised and then faced a squeeze, ProcessPlayerHand
 * counts the hand and, separately, whether the recorded preflop actions start with a raise
 * followed by a fold. Value divides the folds by the hands counted and returns decimal.MinValue
 * when there are none. The filter mirrors the caller variant, with FacingSqueezeAsRaiser and the
 * "RF" prefix in place of FacingSqueezeAsCaller and "CF".
 */
namespace SelvoLio.HM3
{
    public class StatCOFoldToSqueezeAsRaiser : StatBase
    {
        private int squeezesFaced;
        private int squeezeFolds;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // An all-in hand whose action string is exactly "F" is skipped before any counting.
            // The position test comes last, so the string is compared even for non-Cutoff hands
            // that face a squeeze.
            if (!playerhand.FacingSqueezeAsRaiser || (playerhand.AllInOnPreFlop && playerhand.PreFlopActionsString == "F") || playerhand.Position != PositionType.Cutoff)
            {
                return;
            }
            // Atomic increment. The fold count below depends on reaching this line, so
            // squeezeFolds stays no larger than squeezesFaced.
            System.Threading.Interlocked.Increment(ref this.squeezesFaced);
            // Only action strings beginning with "RF" (the raise, then the fold) are counted. A null
            // PreFlopActionsString would throw here.
            if (!playerhand.PreFlopActionsString.StartsWith("RF"))
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref this.squeezeFolds);
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "CsqAsR"; }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "CO Fold to Sqz as Raiser (vs Squeezer)"; }
        }
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "CO Fold to Squeeze as Raiser (vs Squeezer)"; }
        }
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.vsSqueezer; }
        }
        public override string NumericalSortKey1
        {
            // This key is the same string the caller variant returns, so the two stats have equal
            // sort keys.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "7zb-CO Fold to Squeeze"; }
        }
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Cutoff Folds to squeeze (as raiser) when facing a squeeze."; }
        }
        public override string MouseOverText
        {
            // Shows hands faced as a raiser, then the folds counted from the "RF" prefix.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Faced Squeeze Action As A Raiser: " + this.squeezesFaced.ToString() + "\r\nFolds to Squeeze: " + this.squeezeFolds.ToString(); }
        }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                object result;
                if (this.squeezesFaced > 0)
                {
                    // Multiplying by 1.0 gives a decimal numerator, so the result keeps its
                    // fraction. Example: 1 fold of 5 squeezes faced gives 1.0 / 5 = 0.2.
                    decimal numerator = new decimal(this.squeezeFolds) * new decimal(10, 0, 0, false, 1);
                    int denominator = this.squeezesFaced;
                    result = numerator / denominator;
                }
                else
                {
                    // decimal.MinValue stands for no squeeze faced as a raiser yet.
                    result = decimal.MinValue;
                }
                return result;
            }
        }
        public override object Denominator
        {
            // Boxed int count of squeezes faced, matching the divisor in Value.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.squeezesFaced; }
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
            // Returns a new instance with zeroed counters rather than a copy of this one.
            return new StatCOFoldToSqueezeAsRaiser();
        }
    }
}
