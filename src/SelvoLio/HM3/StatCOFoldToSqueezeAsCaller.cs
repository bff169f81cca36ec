/*
 * For each hand in which the Cutoff player called and then faced a squeeze, ProcessPlayerHand
 * counts the hand and, separately, whether the recorded preflop actions start with a call followed
 * by a fold. Value divides the second count by the first, which gives a fraction, and returns
 * decimal.MinValue before any hand qualifies. Hands where the player was all in preflop with the
 * action string exactly "F" are left out of both counts.
 */
namespace SelvoLio.HM3
{
    public class StatCOFoldToSqueezeAsCaller : StatBase
    {
        private int squeezesFaced;
        private int squeezeFolds;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The string comparison uses ==, which is ordinal equality. Only the exact value "F"
            // combined with AllInOnPreFlop is excluded; longer strings such as "CF" still pass.
            if (!playerhand.FacingSqueezeAsCaller || (playerhand.AllInOnPreFlop && playerhand.PreFlopActionsString == "F") || playerhand.Position != PositionType.Cutoff)
            {
                return;
            }
            // Atomic increment. squeezeFolds is only raised after this line, so it never exceeds
            // squeezesFaced.
            System.Threading.Interlocked.Increment(ref this.squeezesFaced);
            // Only action strings beginning with "CF" (the call, then the fold) are counted here.
            // The match is culture-sensitive StartsWith, and PreFlopActionsString must be non-null.
            if (!playerhand.PreFlopActionsString.StartsWith("CF"))
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref this.squeezeFolds);
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "CsqAsC"; }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "CO Fold to Sqz (vs Squeezer)"; }
        }
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "CO Fold to Squeeze (vs Squeezer)"; }
        }
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.vsSqueezer; }
        }
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "7zb-CO Fold to Squeeze"; }
        }
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Cutoff Folds to squeeze when facing a squeeze."; }
        }
        public override string MouseOverText
        {
            // Shows hands faced as a caller, then the folds counted from the "CF" prefix.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Faced Squeeze Action As A Caller: " + this.squeezesFaced.ToString() + "\r\nFolds to Squeeze: " + this.squeezeFolds.ToString(); }
        }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                object result;
                if (this.squeezesFaced > 0)
                {
                    // Multiplying by 1.0 makes the numerator a decimal. Example: 2 folds of 8
                    // squeezes faced gives 2.0 / 8 = 0.25.
                    decimal numerator = new decimal(this.squeezeFolds) * new decimal(10, 0, 0, false, 1);
                    int denominator = this.squeezesFaced;
                    result = numerator / denominator;
                }
                else
                {
                    // decimal.MinValue is returned when no squeeze has been faced, which separates
                    // "no data" from a 0 fold rate.
                    result = decimal.MinValue;
                }
                return result;
            }
        }
        public override object Denominator
        {
            // Boxed int, equal to the divisor used in Value.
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
            // Clone starts a new tally with both counts at zero.
            return new StatCOFoldToSqueezeAsCaller();
        }
    }
}
