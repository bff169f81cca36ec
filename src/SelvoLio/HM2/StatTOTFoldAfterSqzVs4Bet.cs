/*
 * Measures how often a player who squeezed preflop and then faced a 4-bet folded to it. A hand
 * counts as an opportunity only if the player could squeeze, did squeeze, and then called, folded
 * to or raised a preflop 4-bet. Folds among those hands form the numerator.
 */
using SelvoLio.HM3;
using System.Linq;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatTOTFoldAfterSqzVs4Bet : StatBase
    {
        int _Num_CouldSqueeze = 0;
        int _Num_DidFold = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {

            if (!playerhand.CouldSqueeze) return;
            if (!playerhand.DidSqueeze) return;
            // Requiring one of the three responses limits the denominator to squeezes that
            // actually met a 4-bet. A squeeze that was never 4-bet stops here.
            if (!playerhand.CalledPreflopFourBet && !playerhand.FoldedToPreflopFourBet && !playerhand.RaisedPreflopFourBet) return;

            Interlocked.Increment(ref this._Num_CouldSqueeze);

            // Only a fold counts toward the numerator. Calling or re-raising the 4-bet stays an
            // opportunity without a success.
            if (!playerhand.FoldedToPreflopFourBet) return;
            Interlocked.Increment(ref this._Num_DidFold);
        }

        public override string Header { get { return "SqzFoldVs4Bet"; } }
        public override string SearchTerms { get { return "squeeze, fold squ, fold squ, fold sqe, fold sqz, fold squeeze, foldable squeeze, fold squeeze vs 4-bet"; } }
        public override string UserStatname { get { return "Fold squeeze vs. 4-Bet"; } }
        public override StatCategories Category { get { return StatCategories.Squeeze; } }
        public override string NumericalSortKey1 { get { return "99382"; } }
        public override string HeaderMouseOverText { get { return "Refrains from calling a 4-Bet or 5-Bet after squeezing preflop"; } }
        public override string MouseOverText { get { return "Opportunities to fold after squeezing vs 4-bet:  " + this._Num_CouldSqueeze.ToString() + "\n Times folded when squeezing vs 4-bet: " + this._Num_DidFold.ToString(); } }
        /// <summary>
        /// With 1 fold in 4 qualifying hands the result is 0.25m. With no qualifying hands it
        /// returns decimal.MinValue.
        /// </summary>
        public override object Value { get { return this._Num_CouldSqueeze > 0 ? (decimal)this._Num_DidFold * 1.0m / this._Num_CouldSqueeze : decimal.MinValue; } } 
        public override object Denominator { get { return this._Num_CouldSqueeze; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            // Returns a new, zeroed instance.
            return new StatTOTFoldAfterSqzVs4Bet();
        }

    }
}
