/*
 * For each hand in which the Cutoff player could squeeze, did squeeze and then answered a 4-bet,
 * ProcessPlayerHand counts the hand and, separately, whether the answer was a fold. Value divides
 * the folds by the hands counted, which gives a fraction, and returns decimal.MinValue when no
 * hand has qualified. The stat is filed under the Squeeze category.
 */
namespace SelvoLio.HM3
{
    public class StatCOFoldAfterSqzVs4Bet : StatBase
    {
        private int fourBetFolds;
        private int fourBetsFaced;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand is counted only if the player sat in the Cutoff, had a squeeze chance, took
            // it, and at least one of the call, fold or raise flags for the 4-bet is set. A
            // squeeze that was never 4-bet, or whose answer is not recorded, is skipped entirely.
            if (playerhand.Position != PositionType.Cutoff || !playerhand.CouldSqueeze || !playerhand.DidSqueeze || (!playerhand.CalledPreFlopFourBet && !playerhand.FoldedToPreFlopFourBet && !playerhand.RaisedPreFlopFourBet))
            {
                return;
            }
            // Atomic increment. The fold counter below is only ever reached after this one, so
            // fourBetFolds cannot exceed fourBetsFaced.
            System.Threading.Interlocked.Increment(ref this.fourBetsFaced);
            if (!playerhand.FoldedToPreFlopFourBet)
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref this.fourBetFolds);
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Fold"; }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "CO Fold vs 4-Bet After Squeezing %"; }
        }
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "CO Fold vs 4-Bet After Sqz"; }
        }
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.Squeeze; }
        }
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "7zc-CO Fold vs 4-Bet After Squeeze"; }
        }
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Cutoff folds or calls/raises a 4-bet after squeeze-raising."; }
        }
        public override string MouseOverText
        {
            // Shows the hands that could be answered, then the folds.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Could Call/Fold/Raise: " + this.fourBetsFaced.ToString() + "\r\nFolds: " + this.fourBetFolds.ToString(); }
        }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                object result;
                if (this.fourBetsFaced > 0)
                {
                    // Multiplying by 1.0 converts the count to decimal so the division is not
                    // integer division. Example: 1 fold of 4 answered 4-bets gives 1.0 / 4 = 0.25.
                    decimal numerator = new decimal(this.fourBetFolds) * new decimal(10, 0, 0, false, 1);
                    int denominator = this.fourBetsFaced;
                    result = numerator / denominator;
                }
                else
                {
                    // decimal.MinValue marks that no 4-bet after a squeeze has been recorded yet.
                    result = decimal.MinValue;
                }
                return result;
            }
        }
        public override object Denominator
        {
            // Boxed int count, the same value the Value getter divides by.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.fourBetsFaced; }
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
            // Returns a fresh stat with zeroed counters; accumulated counts are not carried over.
            return new StatCOFoldAfterSqzVs4Bet();
        }
    }
}
