using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Same rule as the plain raise-fold stat, limited to pots where the player made or faced a
    /// preflop 3-bet. Unlike the raise stat, this one does not exclude pots that went on to a
    /// 4-bet.
    /// </summary>
    public class StatRaiseFoldVsFlopCBet3BetPot : StatBase
    {
        int _denom = 0;
        int _num = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The denominator needs a flop raise against the continuation bet with more action
            // after it, so a lone raise with no later action is not counted.
            if ( playerhand.FacingFlopContinuationBet && (playerhand.DidThreeBet || playerhand.FacingPreflopThreeBet)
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

        [MethodImpl(MethodImplOptions.NoInlining)] public override object Clone() { return new StatRaiseFoldVsFlopCBet3BetPot(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Header { get { return "R-vC3B-F"; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string SearchTerms { get { return "R-vC3B-F raisefoldvscontinuationbet 3bet raise3betpot raisefoldvscontinuationbet3betpot raisefoldvscontinuationbetthreebetpot"; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string UserStatname { get { return "Raise Fold vs\nContinuation Bet in\n3-bet Pot"; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }

        /// <summary>
        /// Shares its sort key with the 4-bet-pot stat, so the order between those two is not fixed
        /// by this key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string NumericalSortKey1 { get { return "161001"; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string HeaderMouseOverText
        {
            get
            {
                return "Raise Fold vs Continuation Bet - 3-bet Pot";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string MouseOverText
        {
            get
            {
                return "Raise Fold vs Continuation Bet in 3-bet Pot";
            }
        }

        /// <summary>
        /// decimal.MinValue stands for no data; otherwise, for example, 1 fold in 5 raises gives
        /// 0.2.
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
