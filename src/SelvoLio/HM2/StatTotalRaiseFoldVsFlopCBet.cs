using SelvoLio.HM3;
using System;
using System.Linq;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Counts, over all pot types, how often the player folds after responding to a flop
    /// continuation bet. A hit is "XRF" after a check-raise, or "RF" otherwise.
    /// </summary>
    public class StatTotalRaiseFoldVsFlopCBet : StatBase
    {
        private int numerator = 0;
        private int denominator = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // case: player check-raises the continuation bet
            if (playerhand.FacingFlopContinuationBet)
            {
                // Requiring more than two flop actions means "XRF" can only match once a third
                // action follows the check-raise.
                if (playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2)
                {
                    System.Threading.Interlocked.Increment(ref denominator);
                    if (playerhand.FlopActionsString.StartsWith("XRF"))
                        System.Threading.Interlocked.Increment(ref numerator);

                    // Returning after a check-raise keeps the hand from being counted twice when
                    // the check test below also applies.
                    return;
                }
            }

            // case: player checks on the flop
            if (playerhand.CheckFlop)
                return;

            // case: player faces the continuation bet without checking first
            if (playerhand.FacingFlopContinuationBet && playerhand.BetOrRaisedFlop && playerhand.FlopActionsString.Length > 1)
            {
                // Any flop check returned earlier, so only lines that did not start with a check
                // reach this count.
                System.Threading.Interlocked.Increment(ref denominator);
                if (playerhand.FlopActionsString.StartsWith("RF"))
                    System.Threading.Interlocked.Increment(ref numerator);
            }
        }

        public override string Header { get { return "CFvCB"; } }
        public override string SearchTerms { get { return "CFvCB"; } }
        public override string UserStatname { get { return "% vs flop cbettor from raised pot (min 10%)"; } }
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }
        public override string NumericalSortKey1 { get { return "0320"; } }
        public override string HeaderMouseOverText { get { return "% vs flop cbettor from raised pot (min 10%)"; } }
        public override string MouseOverText { get { return "% vs flop cbettor from raised pot (min 10%)"; } }
        /// <summary>
        /// Example: 2 hits over 8 hands gives 0.25. With a zero count it reports decimal.MinValue.
        /// </summary>
        public override object Value { get { return denominator > 0 ? (decimal)numerator * 1.0M / (decimal)denominator : decimal.MinValue; } }
        public override object Denominator { get { return denominator; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override object Clone() { return new StatTotalRaiseFoldVsFlopCBet(); }
    }
}
