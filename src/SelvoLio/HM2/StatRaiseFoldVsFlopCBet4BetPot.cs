/*
 * Computes the raise-then-fold rate against a flop continuation bet in pots where the player 4-bet
 * preflop or faced a 4-bet. ProcessPlayerHand applies the same street filter as the 3-bet-pot
 * version. Instead of a prefix match, it decides the numerator by testing the flop action string's
 * second character. The results sit in two counters read by Value and Denominator, and the
 * mouse-over text is fixed.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRaiseFoldVsFlopCBet4BetPot : StatBase
    {
        /// <summary>
        /// Counts qualifying chances. It only grows, through Interlocked.Increment.
        /// </summary>
        int _denom = 0;
        int _num = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The Length > 1 test in this condition is what keeps the later FlopActionsString[1]
            // index in range. Without it, a one-character string would throw.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidFourBet || playerhand.FacingPreflopFourBet)
                && playerhand.BetOrRaisedFlop && !playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1)
            {
                // Every hand that gets here has at least two flop actions recorded.
                Interlocked.Increment(ref _denom);

                // Only the second character of the flop action string, the action after the raise, is tested for "F".
                if (playerhand.FlopActionsString[1] == 'F')
                {
                    Interlocked.Increment(ref _num);
                }
            }
        }

        /// <summary>
        /// The clone starts with both counters at zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public override object Clone() { return new StatRaiseFoldVsFlopCBet4BetPot(); }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "R-vC4B-F"; } }

        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "R-vC4B-F raisefoldvscontinuationbet 4bet raise4betpot raisefoldvscontinuationbet4betpot raisefoldvscontinuationbetfourbetpot"; } }

        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Raise Fold vs\nContinuation Bet\nin 4-bet Pot"; } }

        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsContinuationBet; } }

        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "161001"; } }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Raise Fold vs Continuation Bet - 4-bet Pot";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Raise Fold vs Continuation Bet in 4-bet Pot";
            }
        }

        /// <summary>
        /// Returns decimal.MinValue for an empty sample. Otherwise it returns the fraction: for
        /// example, 1 fold-after-raise in 4 chances gives 0.25.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denom == 0 ? decimal.MinValue : (decimal)_num * 1.0m / (decimal)_denom; } }

        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denom; } }

        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
    }
}
