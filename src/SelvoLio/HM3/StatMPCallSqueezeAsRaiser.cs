/*
 * Counts middle-position hands in which the player faced a squeeze as the original raiser, and how
 * many of those hands have a preflop action string starting with "RC". It reports the second count
 * as a fraction of the first. ProcessPlayerHand updates the counters, and the Value, Denominator
 * and MouseOverText properties read them.
 */
using System;

namespace SelvoLio.HM3
{
    #region Using Directives

    using System.Threading;


    #endregion

    public class StatMPCallSqueezeAsRaiser : StatBase
    {
        #region Private Statistics Fields

        /// <summary>
        /// Counts the hands accepted by ProcessPlayerHand; it is both the divisor of Value and the
        /// Denominator.
        /// </summary>
        private int _HMP_Squeeze;
        /// <summary>
        /// Only grows inside the branch that has already incremented _HMP_Squeeze, so it stays at
        /// or below that counter.
        /// </summary>
        private int _HMP_SqueezeCalled;

        #endregion

        #region Public Properties

        public override string Header { get => "Squeeze All-in as Raiser"; }

        public override string SearchTerms { get => "Squeeze"; }

        public override string UserStatname { get => "Squeeze All-in as Raiser"; }

        public override StatCategories Category { get => StatCategories.vsSqueezer; }

        public override string NumericalSortKey1 { get => "ZZZZZV"; }

        public override string HeaderMouseOverText { get => "All-in situations where the hero is facing a squeeze (a raise to hero's left + at least one caller) as the original raiser"; }

        public override string MouseOverText { get => $"Hands that faced a squeeze (MP): {_HMP_Squeeze} / Squeezed calls (MP): {_HMP_SqueezeCalled}"; }

        public override object Value
        {
            get
            {
                // Example: 10 squeezed hands, 3 of them starting with "RC", gives 0.3. Zero
                // squeezed hands yields Decimal.MinValue instead of a division by zero.
                return _HMP_Squeeze > 0 ? (Decimal)_HMP_SqueezeCalled * 1.0M / (Decimal)_HMP_Squeeze : Decimal.MinValue;
            }
        }

        public override object Denominator { get { return _HMP_Squeeze; } }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        #endregion

        #region Public Methods

        /// <summary>
        /// A hand is skipped when the player was all-in preflop and the action string is exactly
        /// "rf". Only a string starting with "RC" counts as a call.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            //Squeeze situations
            if (playerhand.FacingSqueezeAsRaiser && !(playerhand.AllInOnPreFlop && playerhand.PreFlopActionsString == "rf") && playerhand.Position == PositionType.MiddlePosition)
            {
                // The atomic increment keeps the count correct if more than one thread feeds hands
                // to this instance.
                Interlocked.Increment(ref _HMP_Squeeze);

                //Squeeze calls
                if (playerhand.PreFlopActionsString.StartsWith("RC"))
                {
                    Interlocked.Increment(ref _HMP_SqueezeCalled);
                }
            }
        }

        public override object Clone()
        {
            // Returns a new instance with empty counters; the current counts are not copied.
            return new StatMPCallSqueezeAsRaiser();
        }

        #endregion
    }
}
