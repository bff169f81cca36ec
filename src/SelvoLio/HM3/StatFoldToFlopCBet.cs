/*
 * Computes how often a player folds when facing a flop continuation bet. Each processed hand that
 * faced one adds a chance, and a hand that also folded adds a fold. Value divides folds by
 * chances, Denominator exposes the chance count, and MouseOverText shows both raw counts.
 */
namespace SelvoLio.HM3
{
    public class StatFoldToFlopCBet : StatBase
    {
        private  int _facingFlopCBet = 0;
        private int _foldedToFlopCBet = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.FacingFlopContinuationBet == false) return;
            // Interlocked keeps increments from being lost if hands are processed concurrently.
            System.Threading.Interlocked.Increment(ref _facingFlopCBet);

            // The fold is only checked after the chance is counted, so folds can never exceed
            // chances.
            if (playerhand.FoldedToFlopContinuationBet == false) return;
            System.Threading.Interlocked.Increment(ref _foldedToFlopCBet);
        }

        public override string Header  => "Fold to F-Cbet";

        public override string SearchTerms => "Continuation";

        public override string UserStatname  => "%Fold to Flop C-Bet";

        public override StatCategories Category => StatCategories.vsContinuationBet;

        public override string NumericalSortKey1 => "33110";

        public override string HeaderMouseOverText => "% Fold to Flop Continuation Bet";

        public override string MouseOverText => "Fold " + _foldedToFlopCBet.ToString() + "/" + _facingFlopCBet.ToString();

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Value
        {
            get
            {
                // Returns a fraction from 0 to 1, for example 3 folds out of 12 chances gives
                // 0.25. With no chances it returns decimal.MinValue instead of dividing by zero.
                if (_facingFlopCBet > 0)
                    return ((decimal)_foldedToFlopCBet) * 1.0M / ((decimal)_facingFlopCBet);
                return decimal.MinValue;
            }
        }

        public override object Denominator => _facingFlopCBet;

        public override object Clone()
        {
            // The clone starts with both counters at zero, and counts gathered so far are not
            // carried over.
            return new StatFoldToFlopCBet();
        }
    }
}
