/*
 * Measures raise-then-fold against a flop continuation bet, limited to pots where the player 3-bet
 * preflop or faced a 3-bet. ProcessPlayerHand adds each qualifying hand to the denominator and
 * each hand whose flop action string begins with "RF" to the numerator. Value and Denominator
 * expose those counts, and the mouse-over text is fixed.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRaiseFoldVsFlopCBet3BetPot : StatBase
    {
        /// <summary>
        /// Qualifying chances. It only increases, and it is safe for concurrent increments through
        /// Interlocked.
        /// </summary>
        int _denom = 0;
        int _num = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The 3-bet test accepts either DidThreeBet or FacingPreflopThreeBet. No 4-bet flags
            // are checked, so a hand carrying a 3-bet flag qualifies whatever happened preflop
            // after that. The other tests match the unrestricted version: the player faced the
            // c-bet, bet or raised, did not check, and has more than one recorded flop action.
            if ( playerhand.FacingFlopContinuationBet && (playerhand.DidThreeBet || playerhand.FacingPreflopThreeBet)
                && playerhand.BetOrRaisedFlop && !playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1) 
            {
                Interlocked.Increment(ref _denom);

                // Only a flop action string that starts with a raise followed by "F" is counted.
                if (playerhand.FlopActionsString.StartsWith("RF"))
                {
                    Interlocked.Increment(ref _num);
                }
            }
        }

        /// <summary>
        /// Returns a new instance with zeroed counters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public override object Clone() { return new StatRaiseFoldVsFlopCBet3BetPot(); }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "R-vC3B-F"; } }

        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "R-vC3B-F raisefoldvscontinuationbet 3bet raise3betpot raisefoldvscontinuationbet3betpot raisefoldvscontinuationbetthreebetpot"; } }

        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Raise Fold vs\nContinuation Bet in\n3-bet Pot"; } }

        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsContinuationBet; } }

        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "161001"; } }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Raise Fold vs Continuation Bet - 3-bet Pot";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Raise Fold vs Continuation Bet in 3-bet Pot";
            }
        }

        /// <summary>
        /// decimal.MinValue stands for no data. Otherwise the result is a fraction: for example, 2
        /// raise-folds in 5 chances gives 0.4.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denom == 0 ? decimal.MinValue : (decimal)_num * 1.0m / (decimal)_denom; } }

        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denom; } }

        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
    }
}
