/*
 * Tracks how often a player who raised a flop continuation bet then folds on that street, reported
 * as a percentage. ProcessPlayerHand counts as chances the hands where the player bet or raised
 * against the c-bet without checking first and the flop action string records a later action.
 * Among those, it counts the hands where the string starts with "RF". The two counters feed Value
 * and Denominator. Both mouse-over getters return fixed text rather than the counts.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRaiseFoldVsFlopCBet : StatBase
    {
        /// <summary>
        /// Chances to raise and then fold. It is updated only through Interlocked.Increment.
        /// </summary>
        int _denom = 0;
        int _num = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Requiring Length > 1 means the flop action string holds the raise plus at least one
            // later action. A raise with no recorded follow-up is therefore left out of the
            // denominator.
            if (playerhand.FacingFlopContinuationBet && playerhand.BetOrRaisedFlop && !playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1)
            {
                Interlocked.Increment(ref _denom);

                // Only a flop action string that starts with the raise followed by "F" is
                // counted, the same prefix the 3-bet and raised-pot versions test.
                if (playerhand.FlopActionsString.StartsWith("RF"))
                {
                    Interlocked.Increment(ref _num);
                }
            }
        }

        /// <summary>
        /// Clone gives back an empty counter pair, not a copy of this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public override object Clone() { return new StatRaiseFoldVsFlopCBet(); }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "R-vC-F"; } }

        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "R-vC-F raisefoldvscbet raisefoldvscontinuationbet fightpostflop"; } }

        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Raise Fold\nvs Continuation Bet"; } }

        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsContinuationBet; } }

        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "160001"; } }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Raise Fold\nvs Continuation Bet";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Raise Fold\nvs Continuation Bet";
            }
        }

        /// <summary>
        /// An empty sample gives decimal.MinValue. Otherwise the result is the fraction: for
        /// example, "RF" in 3 of 10 qualifying hands gives 0.3.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denom == 0 ? decimal.MinValue : (decimal)_num * 1.0m / (decimal)_denom; } }

        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denom; } }

        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
    }
}
