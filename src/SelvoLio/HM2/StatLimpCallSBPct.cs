/*
 * Tracks how often a player in the small blind limp-called, out of all small-blind hands where
 * they limp-called, limp-folded or limp-raised. Each qualifying hand adds one to the denominator,
 * and only a limp-call also adds one to the stat. Unlike the limp-fold stats in this folder, no
 * unraised-pot check is applied. Value and the hover text read these two running counters
 * directly.
 */
using SelvoLio.HM3;
using SelvoLio.HM2;

namespace SelvoLio.HM2
{
    public class StatLimpCallSBPct : StatBase
    {
        int _denominator = 0;
        int _stat = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (((playerhand.PreflopLimpCall == true) || (playerhand.PreflopLimpFold == true) || (playerhand.PreflopLimpRaise == true))
                && (playerhand.Position == PositionType.SmallBlind))
            {
                // Interlocked.Increment keeps counts from being lost if several threads process
                // hands against the same instance.
                System.Threading.Interlocked.Increment(ref _denominator);
                if (playerhand.PreflopLimpCall == true)
                {
                    System.Threading.Interlocked.Increment(ref _stat);
                }
            }
        }

        public override string Header { get { return "LimpCallSB"; } }
        public override string SearchTerms { get { return ""; } }
        public override string UserStatname { get { return "Limp Call Small Blind %"; } }
        public override StatCategories Category { get { return StatCategories.Limp; } }
        public override string NumericalSortKey1 { get { return "99"; } }
        public override string HeaderMouseOverText { get { return "Limp Call Small Blind %"; } }
        public override string MouseOverText { get { return "Times a player limped in the Small Blind: " + _denominator.ToString() + " Amount of times player C-bet:" + _stat.ToString(); } }
        /// <summary>
        /// The result is a plain fraction, not scaled by 100. For example, 3 limp-calls out of 4
        /// qualifying hands gives 0.75. When there are no qualifying hands it returns
        /// decimal.MinValue instead of dividing by zero.
        /// </summary>
        public override object Value { get { return _denominator > 0 ? ((decimal)_stat * 1.0m / (decimal)_denominator) : decimal.MinValue; } }
        public override object Denominator { get { return _denominator; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        /// <summary>
        /// Returns a fresh instance with both counters at zero; counts gathered so far are not
        /// copied.
        /// </summary>
        public override object Clone()
        {
            return new StatLimpCallSBPct();
        }
    }
}
