/*
 * For each hand in which the Cutoff player faces a preflop 3-bet, ProcessPlayerHand counts the
 * hand and, separately, whether the player folded. Value turns those two counters into a fold
 * fraction and returns decimal.MinValue when nothing has been counted. Denominator and
 * MouseOverText report the same counters.
 */
namespace SelvoLio.HM3
{
    public class StatCOFold3Bet : StatBase
    {
        private int threeBetsFaced;
        private int threeBetFolds;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // There is no IsHandPlayable or stack-size check here, so every Cutoff hand that faces
            // a 3-bet counts toward the denominator.
            if (playerhand.Position != PositionType.Cutoff || !playerhand.FacingPreFlopThreeBet)
            {
                return;
            }
            // Atomic increment, so parallel calls to ProcessPlayerHand do not drop counts. Folds
            // are counted only after this, which keeps threeBetFolds no larger than
            // threeBetsFaced.
            System.Threading.Interlocked.Increment(ref this.threeBetsFaced);
            if (!playerhand.FoldedToPreFlopThreeBet)
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref this.threeBetFolds);
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Fold"; }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "CO FvBet3 %"; }
        }
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "CO Fold to Bet-3 Frq"; }
        }
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.vsThreeBet; }
        }
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "zzzz-CO fold 3-Bet"; }
        }
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "CO folds to 3-Bet"; }
        }
        public override string MouseOverText
        {
            // Shows the hands faced first, then the folds, both as raw counts.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "P/C/R: " + this.threeBetsFaced.ToString() + "\r\nF:" + this.threeBetFolds.ToString(); }
        }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                object result;
                if (this.threeBetsFaced > 0)
                {
                    // Multiplying by 1.0 makes the numerator a decimal, so the division keeps its
                    // fraction. Example: 3 folds of 12 faced gives 3.0 / 12 = 0.25.
                    decimal numerator = new decimal(this.threeBetFolds) * new decimal(10, 0, 0, false, 1);
                    int denominator = this.threeBetsFaced;
                    result = numerator / denominator;
                }
                else
                {
                    // decimal.MinValue stands for no data, which keeps it apart from a real fold
                    // rate of 0.
                    result = decimal.MinValue;
                }
                return result;
            }
        }
        public override object Denominator
        {
            // Returns the raw int count boxed as object, not a decimal.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.threeBetsFaced; }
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
            // The new instance starts with both counters at zero.
            return new StatCOFold3Bet();
        }
    }
}
