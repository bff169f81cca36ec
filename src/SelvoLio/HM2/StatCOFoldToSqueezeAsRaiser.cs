/*
 * Measures how often the cutoff player folds after raising and then facing a squeeze.
 * ProcessPlayerHand filters each hand and bumps two counters, which Value, Denominator and
 * MouseOverText read back; Clone returns a new instance with zeroed counts, not a copy.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatCOFoldToSqueezeAsRaiser : StatBase
    {
        int CountSqueezeTimes = 0;
        int FoldCountSqueezeTimes = 0;
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Operator precedence makes this: skip unless facing a squeeze, skip an all-in whose
            // preflop actions are exactly "R", skip any position but cutoff.
            if (!playerhand.FacingSqueezeAsRaiser || playerhand.AllInOnPreflop && playerhand.PreflopActionsString == "R" || playerhand.Position != PositionType.Cutoff)
                return;

            // Interlocked keeps each increment atomic, so concurrent calls on one instance do not
            // lose counts.
            Interlocked.Increment(ref CountSqueezeTimes);

            // The second preflop action is the answer to the squeeze, and the length check stops a
            // one-action string from indexing past its end. "RF" counts as a fold; "RC" does not.
            if (playerhand.PreflopActionsString.Length > 1 && playerhand.PreflopActionsString[1] == 'F')
                Interlocked.Increment(ref FoldCountSqueezeTimes);


        }

        public override string Header => "CO f>";
        public override string SearchTerms => "HM2CO F > V S(ailer)";
        public override string UserStatname => "COfoldtosqueezeasRaiser";
        public override StatCategories Category => StatCategories.vsSqueezer;

        public override string NumericalSortKey1 => "C13";
        public override string HeaderMouseOverText => "Cut Off Fold to Squeeze as Raiser %";
        public override string MouseOverText => "FoldToSqueeze as Raiser:" + FoldCountSqueezeTimes + " out of " + CountSqueezeTimes + " Times";
        /// <summary>
        /// For example, 3 folds in 4 squeezes gives 0.75m. With no squeezes it returns
        /// decimal.MinValue instead of dividing by zero.
        /// </summary>
        public override object Value => CountSqueezeTimes > 0 ? (decimal)FoldCountSqueezeTimes * 1.0m / (decimal)CountSqueezeTimes : decimal.MinValue;
        public override object Denominator => CountSqueezeTimes;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;
        public override object Clone()
        {
            return new StatCOFoldToSqueezeAsRaiser();
        }
    }
}
