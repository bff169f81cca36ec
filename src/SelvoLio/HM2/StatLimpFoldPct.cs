/*
 * Computes the limp-fold rate across all positions. Among hands with any limp flag where the pot
 * was unraised preflop, it counts how many were limp-folds. It applies the same test as the
 * positional limp-fold stats in this folder, minus the position check. Two counters accumulate per
 * processed hand, and the reporting properties read them.
 */
using SelvoLio.HM3;
using SelvoLio.HM2;

namespace SelvoLio.HM2
{
    public class StatLimpFoldPct : StatBase
    {
        int _denominator = 0;
        int _stat = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // With no position filter, any seat qualifies once a limp flag is set and
            // FacingUnraisedPotPreflop is true.
            if (((playerhand.PreflopLimpCall == true) || (playerhand.PreflopLimpFold == true) || (playerhand.PreflopLimpRaise == true))
                && (playerhand.FacingUnraisedPotPreflop == true))
            {
                // Counted atomically so that parallel hand processing does not drop increments.
                System.Threading.Interlocked.Increment(ref _denominator);
                if (playerhand.PreflopLimpFold == true)
                {
                    System.Threading.Interlocked.Increment(ref _stat);
                }
            }
        }

        public override string Header { get { return "LimpFold"; } }
        public override string SearchTerms { get { return ""; } }
        public override string UserStatname { get { return "Limp Fold %"; } }
        public override StatCategories Category { get { return StatCategories.Limp; } }
        public override string NumericalSortKey1 { get { return "99"; } }
        public override string HeaderMouseOverText { get { return "Limp Fold %"; } }
        public override string MouseOverText { get { return "Times a player had option to open/raise facing a limp: " + _denominator.ToString() + " Amount of times limp fold:" + _stat.ToString(); } }
        /// <summary>
        /// For example, 6 limp-folds in 20 qualifying hands gives 0.3. When no hand qualified,
        /// decimal.MinValue is returned instead of dividing by zero.
        /// </summary>
        public override object Value { get { return _denominator > 0 ? ((decimal)_stat * 1.0m / (decimal)_denominator) : decimal.MinValue; } }
        public override object Denominator { get { return _denominator; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        /// <summary>
        /// Yields a new stat with zeroed counters rather than a copy of this one's totals.
        /// </summary>
        public override object Clone()
        {
            return new StatLimpFoldPct();
        }
    }
}
