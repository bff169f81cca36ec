/*
 * Computes the fraction of a cutoff player's limp hands in unraised preflop pots that ended in a
 * limp-fold. ProcessPlayerHand is called once per hand and bumps the denominator when any limp
 * flag is set, the pot was unraised and the position is the cutoff. It bumps the stat only when
 * that limp was a fold. Value divides the stat by the denominator on demand.
 */
using SelvoLio.HM3;
using SelvoLio.HM2;

namespace SelvoLio.HM2
{
    public class StatLimpFoldCOPct : StatBase
    {
        int _denominator = 0;
        int _stat = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The limp flags are OR'd together so that calls and raises after limping still count
            // as opportunities, while position and the unraised-pot check narrow them down.
            if (((playerhand.PreflopLimpCall == true) || (playerhand.PreflopLimpFold == true) || (playerhand.PreflopLimpRaise == true))
                && (playerhand.FacingUnraisedPotPreflop == true)
                && (playerhand.Position == PositionType.Cutoff))
            {
                // The denominator is incremented before the fold check, so the stat can never
                // exceed it.
                System.Threading.Interlocked.Increment(ref _denominator);
                if (playerhand.PreflopLimpFold == true)
                {
                    System.Threading.Interlocked.Increment(ref _stat);
                }
            }
        }

        public override string Header { get { return "LimpFoldCO"; } }
        public override string SearchTerms { get { return ""; } }
        public override string UserStatname { get { return "Limp Fold Cutoff %"; } }
        public override StatCategories Category { get { return StatCategories.Limp; } }
        public override string NumericalSortKey1 { get { return "99"; } }
        public override string HeaderMouseOverText { get { return "Limp Fold Cutoff %"; } }
        public override string MouseOverText { get { return "The amount of times on had the oppurtunity to open/raise vs a limp and the cutoff: " + _denominator.ToString() + " Amount of times limp fold occurred:" + _stat.ToString(); } }
        /// <summary>
        /// For example, 2 folds in 8 hands returns 0.25. decimal.MinValue marks the case with no
        /// hands rather than 0.
        /// </summary>
        public override object Value { get { return _denominator > 0 ? ((decimal)_stat * 1.0m / (decimal)_denominator) : decimal.MinValue; } }
        public override object Denominator { get { return _denominator; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        /// <summary>
        /// A new, zeroed instance is returned, not a copy of the current counts.
        /// </summary>
        public override object Clone()
        {
            return new StatLimpFoldCOPct();
        }
    }
}
