/*
 * Measures how often a player who is in position on the flop and facing a bet folds, summed over
 * every hand passed in. ProcessPlayerHand counts a hand as faced only after both guards pass, and
 * counts a fold only inside that same subset, so folds never exceed times faced. Interlocked
 * increments keep the counters correct when hands are processed on several threads. Value turns
 * the two counters into a decimal ratio.
 */
using System.Linq;

using System.Threading;

namespace SelvoLio.HM3
{
    /// <summary>
    /// frequency that the player faces a flop bet in position and folds. 
    /// NoReport if player is never in this position.
    /// </summary>
    public class StatFlopFoldInPosition : StatBase
    {
        //
        // Working variables
        //
        private int _in_position_folds;
        private int _in_position_timesfaced;

        //
        // Constructors and finalizers
        public StatFlopFoldInPosition() : base()
        {
        }
        //
        // Public methods
        //
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands out of position, or with no flop bet to face, leave both counters unchanged.
            if (playerhand.InPositionOnFlop == false) return;
            if (playerhand.FlopFacingBet == false) return;

            // The hand is counted as faced before the fold check, so calls and raises still add to
            // the denominator.
            Interlocked.Increment(ref _in_position_timesfaced);
            if (playerhand.FlopFacingBetFold == false) return;
            Interlocked.Increment(ref _in_position_folds);
        }

        public override string Header => StringConstants.FlopIPFold.Header;
        public override string SearchTerms => "InPositionFoldF;";
        public override string UserStatname => StringConstants.FlopIPFold.UserStatname;
        public override StatCategories Category => StatCategories.Flop;
        public override string NumericalSortKey1 => "A";
        public override string HeaderMouseOverText => "Frequency you fold when you face flop bet in position.";
        public override string MouseOverText => "Folded on flop IP " + _in_position_folds.ToString() + " from " + _in_position_timesfaced.ToString();
        public override object Value
        {
            // For example, 3 folds out of 12 times faced gives 0.25. The multiply by 1.0 does not
            // change the value. When the spot never came up, decimal.MinValue is returned instead
            // of dividing by zero.
            get { return _in_position_timesfaced > 0 ? ((decimal)(_in_position_folds) * (decimal)1.0) / _in_position_timesfaced : 
                    decimal.MinValue;
            }
        }
        /// <summary>
        /// This is the raw count of times faced, the same number used as the divisor in Value.
        /// </summary>
        public override object Denominator => _in_position_timesfaced;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;
        public override object Clone()
        {
            // The clone starts with both counters at zero and does not copy the counts.
            return new StatFlopFoldInPosition();
        }
    }
}
