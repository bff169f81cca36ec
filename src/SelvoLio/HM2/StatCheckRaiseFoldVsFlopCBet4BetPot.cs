/*
 * Counts qualifying hands from ProcessPlayerHand and reports the share of them whose flop action
 * string begins with a decoded prefix. A hand qualifies when it faced a flop continuation bet, has
 * DidFourBet or FacingPreflopFourBet set, has CheckRaiseFlop set, and has a flop action string
 * longer than two characters. Each qualifying hand raises the denominator; a prefix match also
 * raises the numerator. Value divides the two only when read, so hands can arrive in any order and
 * from several threads, since both increments go through Interlocked. Clone gives a new instance
 * with both counters at zero, not a copy of the current counts.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatCheckRaiseFoldVsFlopCBet4BetPot : StatBase
    {
        /// <summary>
        /// Hits among qualifying hands; it is only raised after _denominator, so it never exceeds
        /// _denominator.
        /// </summary>
        private int _numerator = 0;
        /// <summary>
        /// Qualifying hands seen so far; it is also exposed through Denominator as the sample size.
        /// </summary>
        private int _denominator = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // All four tests must hold. A flop action string of two characters or fewer is never
            // counted, even when every flag is set.
            if (playerhand.FacingFlopContinuationBet
                && (playerhand.DidFourBet
                    || playerhand.FacingPreflopFourBet)
                && playerhand.CheckRaiseFlop
                && playerhand.FlopActionsString.Length > 2)
            {
                // The denominator is raised before the prefix test, so every qualifying hand
                // counts toward the sample whether or not it matches.
                Interlocked.Increment(ref _denominator);
                // Decrypt gets the same arguments here as in the raised-pot fold stat, so both
                // fold stats test the same prefix. It is decoded again for each qualifying hand.
                if (playerhand.FlopActionsString.StartsWith(StaticHelperFunctions.local().Decrypt("o", 147826)))
                {
                    Interlocked.Increment(ref _numerator);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 148524); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 148582); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 148732); }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsContinuationBet; }
        }

        /// <summary>
        /// This sort key uses the same Decrypt argument as the 3-bet, 4-bet and raised-pot
        /// variants; only the unqualified raise stat uses a different one.
        /// </summary>
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 146706); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 148820); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 148900); }
        }

        /// <summary>
        /// The result is a fraction, not scaled by 100; for example, 3 hits over 12 hands gives
        /// 0.25m, and the 1.0m factor does not change it. With no qualifying hands it returns
        /// decimal.MinValue instead of dividing by zero.
        /// </summary>
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _denominator > 0 ? (decimal)_numerator * 1.0m / (decimal)_denominator : decimal.MinValue; }
        }

        /// <summary>
        /// Returns the raw count boxed as int, not a decimal.
        /// </summary>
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
        /// Only the type is reproduced; the counts gathered so far are not carried over.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatCheckRaiseFoldVsFlopCBet4BetPot();
        }
    }

}
