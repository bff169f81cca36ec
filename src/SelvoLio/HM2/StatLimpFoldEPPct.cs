/*
 * Counts, for early position in unraised preflop pots, how many limp hands ended in a limp-fold
 * relative to all limp hands. Every call to ProcessPlayerHand either skips the hand or increments
 * the denominator, and the stat is incremented as well only on a limp-fold. Both counters only
 * grow, and nothing here resets them. Reporting properties format them or divide them.
 */
using SelvoLio.HM3;
using SelvoLio.HM2;

namespace SelvoLio.HM2
{
    public class StatLimpFoldEPPct : StatBase
    {
        int _denominator = 0;
        int _stat = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand is skipped unless at least one limp flag is true, the pot is unraised and the
            // position is EarlyPosition.
            if (((playerhand.PreflopLimpCall == true) || (playerhand.PreflopLimpFold == true) || (playerhand.PreflopLimpRaise == true))
                && (playerhand.FacingUnraisedPotPreflop == true)
                && (playerhand.Position == PositionType.EarlyPosition))
            {
                // Interlocked increments keep concurrent processing from losing updates to either
                // counter.
                System.Threading.Interlocked.Increment(ref _denominator);
                if (playerhand.PreflopLimpFold == true)
                {
                    System.Threading.Interlocked.Increment(ref _stat);
                }
            }
        }

        public override string Header { get { return "LimpFoldEP"; } }
        public override string SearchTerms { get { return ""; } }
        public override string UserStatname { get { return "Limp Fold Early Position %"; } }
        public override StatCategories Category { get { return StatCategories.Limp; } }
        public override string NumericalSortKey1 { get { return "99"; } }
        public override string HeaderMouseOverText { get { return "Limp Fold Early Position %"; } }
        public override string MouseOverText { get { return "The amount of times on had the oppurtunity to open/raise vs a limp and the early position: " + _denominator.ToString() + " Amount of times limp fold occurred:" + _stat.ToString(); } }
        /// <summary>
        /// For example, 3 folds out of 10 hands returns 0.3 as a decimal fraction. When the
        /// denominator is still 0, decimal.MinValue is returned instead.
        /// </summary>
        public override object Value { get { return _denominator > 0 ? ((decimal)_stat * 1.0m / (decimal)_denominator) : decimal.MinValue; } }
        public override object Denominator { get { return _denominator; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        /// <summary>
        /// Produces an empty counterpart for a new sample; the counters are not copied.
        /// </summary>
        public override object Clone()
        {
            return new StatLimpFoldEPPct();
        }
    }
}
