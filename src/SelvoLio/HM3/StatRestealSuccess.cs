/*
 * Measures how often a three-bet against a steal ends the hand before the flop. Each hand where
 * the player faces a steal and three-bets counts as a chance. A chance is a success when the
 * player saw no flop and only one preflop action is recorded. Value divides successes by chances.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatRestealSuccess : StatBase
    {
        private int _totalHandsPossible = 0;
        private int _totalSuccedeRestealHands = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Both conditions must hold; a hand that meets only one of them is ignored entirely.
            if (playerhand.FacingSteal && playerhand.DidThreeBet)
            {
                Interlocked.Increment(ref _totalHandsPossible);

                // A success needs both no flop seen and a preflop action string of exactly one
                // character.
                if (!playerhand.SawFlop && playerhand.PreFlopActionsString.Length == 1)
                {
                    Interlocked.Increment(ref _totalSuccedeRestealHands);
                }
            }
        }



        public override string Header
        {
            get { return "RF"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "RF - Resteal Success"; }
        }

        public override string MouseOverText
        {
            get { return ""; }
        }

        public override object Value
        {
            // Returns a decimal ratio, for example 3 successes out of 4 chances gives 0.75. With
            // no chances it returns decimal.MinValue instead of dividing by zero.
            get { return (_totalHandsPossible > 0 ? ((decimal) _totalSuccedeRestealHands * 1.0m / _totalHandsPossible) : decimal.MinValue); }
        }

        /// <summary>
        /// Number of chances, the same count that Value divides by.
        /// </summary>
        public override object Denominator
        {
            get { return _totalHandsPossible; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Steal; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override string SearchTerms { get { return "RF Restealfoldpreflop reStealFoldFP restealfoldfp restealfoldpreflop restealFoldPreflop"; } }

        public override object Clone()
        {
            return new StatRestealSuccess();
        }
    }
}
