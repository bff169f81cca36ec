using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Raise-fold rate against a flop continuation bet in pots where the player made or faced a
    /// preflop 4-bet. A hand can count here and in the 3-bet-pot stat at the same time.
    /// </summary>
    public class StatRaiseFoldVsFlopCBet4BetPot : StatBase
    {
        int _denom = 0;
        int _num = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // This applies the same flop conditions as the 3-bet-pot stat, with only the preflop
            // test changed.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidFourBet || playerhand.FacingPreflopFourBet)
                && playerhand.BetOrRaisedFlop && !playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1)
            {
                Interlocked.Increment(ref _denom);

                // Only the first character of the flop action string is tested for "F".
                if (playerhand.FlopActionsString.StartsWith("F"))
                {
                    Interlocked.Increment(ref _num);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public override object Clone() { return new StatRaiseFoldVsFlopCBet4BetPot(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Header { get { return "R-vC4B-F"; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string SearchTerms { get { return "R-vC4B-F raisefoldvscontinuationbet 4bet raise4betpot raisefoldvscontinuationbet4betpot raisefoldvscontinuationbetfourbetpot"; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string UserStatname { get { return "Raise Fold vs\nContinuation Bet\nin 4-bet Pot"; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }

        /// <summary>
        /// The key is the same value the 3-bet-pot stat uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string NumericalSortKey1 { get { return "161001"; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string HeaderMouseOverText
        {
            get
            {
                return "Raise Fold vs Continuation Bet - 4-bet Pot";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string MouseOverText
        {
            get
            {
                return "Raise Fold vs Continuation Bet in 4-bet Pot";
            }
        }

        /// <summary>
        /// decimal.MinValue is returned for an empty sample; otherwise, for example, 2 folds in 4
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
