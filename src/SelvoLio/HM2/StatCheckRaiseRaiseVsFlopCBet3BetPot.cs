/*
 * Restricts the raise-prefix ratio to hands where DidThreeBet or FacingPreflopThreeBet is set.
 * They must also have faced a flop continuation bet, have CheckRaiseFlop set, and have a flop
 * action string longer than two characters. Each qualifying hand raises the denominator, and those
 * whose flop action string starts with the shared raise prefix also raise the numerator. Both
 * increments are atomic, and Value derives the fraction only when read. The four-bet flags are not
 * checked here, so a hand that sets both a three-bet flag and a four-bet flag is counted both here
 * and in the 4-bet variant.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatCheckRaiseRaiseVsFlopCBet3BetPot : StatBase
    {
        private int _numerator = 0;
        private int _denominator = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // One three-bet flag is enough; the player may have made the three-bet or faced it.
            if (playerhand.FacingFlopContinuationBet
                && (playerhand.DidThreeBet
                    || playerhand.FacingPreflopThreeBet)
                && playerhand.CheckRaiseFlop
                && playerhand.FlopActionsString.Length > 2)
            {
                // Qualifying hands count before the prefix test, so a non-matching hand still
                // lowers the ratio.
                Interlocked.Increment(ref _denominator);
                // This prefix is the same one the unqualified and 4-bet raise stats test.
                if (playerhand.FlopActionsString.StartsWith(StaticHelperFunctions.local().Decrypt("o", 149450)))
                {
                    Interlocked.Increment(ref _numerator);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 149682); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 149740); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 149892); }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 146706); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 149982); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 150064); }
        }

        /// <summary>
        /// For example, 2 hits over 8 qualifying hands gives 0.25m. Before any hand qualifies, it
        /// returns decimal.MinValue.
        /// </summary>
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _denominator > 0 ? (decimal)_numerator * 1.0m / (decimal)_denominator : decimal.MinValue; }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _denominator; }
        }
        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        /// <summary>
        /// The clone starts with both counts at zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatCheckRaiseRaiseVsFlopCBet3BetPot();
        }
    }

}
