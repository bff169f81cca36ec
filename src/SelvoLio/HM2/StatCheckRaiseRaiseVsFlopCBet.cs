/*
 * Computes the broadest of these flop-response ratios with no preflop filter: any hand that faced
 * a flop continuation bet, has CheckRaiseFlop set, and has a flop action string longer than two
 * characters counts toward the denominator. The numerator counts those hands whose flop action
 * string starts with a decoded prefix. This prefix comes from a different Decrypt argument than
 * the one the fold stats use. Because no pot-type filter applies, every hand the 3-bet, 4-bet or
 * raised-pot raise variants count is also counted here. Counters are raised with Interlocked, and
 * Value turns them into a fraction when read.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatCheckRaiseRaiseVsFlopCBet : StatBase
    {
        private int _numerator = 0;
        private int _denominator = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only three tests apply here, so hands from any preflop situation qualify as long as
            // the flop string is longer than two characters.
            if (playerhand.FacingFlopContinuationBet
                && playerhand.CheckRaiseFlop
                && playerhand.FlopActionsString.Length > 2)
            {
                // The denominator goes up for every qualifying hand before the match check.
                Interlocked.Increment(ref _denominator);
                // The prefix argument is shared with the 3-bet, 4-bet and raised-pot raise
                // variants, but not with the fold stats.
                if (playerhand.FlopActionsString.StartsWith(StaticHelperFunctions.local().Decrypt("o", 149450)))
                {
                    Interlocked.Increment(ref _numerator);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 149460); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 149500); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 149608); }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsContinuationBet; }
        }

        /// <summary>
        /// This sort-key argument differs from the one the other five variants share.
        /// </summary>
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 149672); }
        }

        /// <summary>
        /// Header mouse-over, mouse-over and UserStatname all decode the same argument, so the
        /// three return the same text.
        /// </summary>
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 149608); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 149608); }
        }

        /// <summary>
        /// This returns the hit fraction, such as 5 of 20 giving 0.25m, or decimal.MinValue before
        /// any hand qualifies.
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
        /// This produces an empty counter set of the same type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatCheckRaiseRaiseVsFlopCBet();
        }
    }
}
