using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Share of flop raises against a continuation bet that were later folded. It is measured over
    /// all pots, with no preflop filter.
    /// </summary>
    public class StatRaiseFoldVsFlopCBet : StatBase
    {
        int _denom = 0;
        int _num = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Requires at least two flop actions, so a raise that got no further reply is not
            // counted.
            if (playerhand.FacingFlopContinuationBet && playerhand.BetOrRaisedFlop && !playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1)
            {
                Interlocked.Increment(ref _denom);

                // Only the first character of the flop action string is tested for "F", and the
                // raise itself has already been required by BetOrRaisedFlop.
                if (playerhand.FlopActionsString.StartsWith("F"))
                {
                    Interlocked.Increment(ref _num);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public override object Clone() { return new StatRaiseFoldVsFlopCBet(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Header { get { return "R-vC-F"; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string SearchTerms { get { return "R-vC-F raisefoldvscbet raisefoldvscontinuationbet fightpostflop"; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string UserStatname { get { return "Raise Fold\nvs Continuation Bet"; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string NumericalSortKey1 { get { return "160001"; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string HeaderMouseOverText
        {
            get
            {
                return "Raise Fold\nvs Continuation Bet";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string MouseOverText
        {
            get
            {
                return "Raise Fold\nvs Continuation Bet";
            }
        }

        /// <summary>
        /// Zero opportunities returns decimal.MinValue; otherwise, for example, 3 folds out of 6
        /// raises gives 0.5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Value { get { return _denom == 0 ? decimal.MinValue : (decimal)_num * 1.0m / (decimal)_denom; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Denominator { get { return _denom; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
    }
}
