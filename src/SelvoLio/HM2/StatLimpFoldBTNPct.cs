/*
 * Measures what share of a button player's limp outcomes, in pots still unraised preflop, were
 * limp-folds. A hand enters the denominator only when it carries a limp-call, limp-fold or
 * limp-raise flag, FacingUnraisedPotPreflop is true and the position is the button. Limp-folds
 * among those hands also enter the stat. The display properties report the two counters and their
 * ratio.
 */
using SelvoLio.HM3;
using SelvoLio.HM2;

namespace SelvoLio.HM2
{
    public class StatLimpFoldBTNPct : StatBase
    {
        int _denominator = 0;
        int _stat = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // All three conditions must hold. A button hand with no limp flag, or one where the
            // pot was already raised, leaves both counters unchanged.
            if (((playerhand.PreflopLimpCall == true) || (playerhand.PreflopLimpFold == true) || (playerhand.PreflopLimpRaise == true))
                && (playerhand.FacingUnraisedPotPreflop == true)
                && (playerhand.Position == PositionType.Button))
            {
                System.Threading.Interlocked.Increment(ref _denominator);
                if (playerhand.PreflopLimpFold == true)
                {
                    System.Threading.Interlocked.Increment(ref _stat);
                }
            }
        }

        public override string Header { get { return "LimpFoldBTN"; } }
        public override string SearchTerms { get { return ""; } }
        public override string UserStatname { get { return "Limp Fold Button %"; } }
        public override StatCategories Category { get { return StatCategories.Limp; } }
        public override string NumericalSortKey1 { get { return "99"; } }
        public override string HeaderMouseOverText { get { return "Limp Fold Button %"; } }
        public override string MouseOverText { get { return "The amount of times on had the oppurtunity to open/raise vs a limp and the button: " + _denominator.ToString() + " Amount of times limp fold occurred:" + _stat.ToString(); } }
        /// <summary>
        /// For example, 1 limp-fold in 5 qualifying hands yields 0.2. With zero qualifying hands it
        /// yields decimal.MinValue, so an empty sample is distinguishable from a true 0.
        /// </summary>
        public override object Value { get { return _denominator > 0 ? ((decimal)_stat * 1.0m / (decimal)_denominator) : decimal.MinValue; } }
        public override object Denominator { get { return _denominator; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        /// <summary>
        /// The clone starts empty rather than carrying over this instance's counts.
        /// </summary>
        public override object Clone()
        {
            return new StatLimpFoldBTNPct();
        }
    }
}
