/*
 * Restricts the raise-prefix ratio to hands where DidFourBet or FacingPreflopFourBet is set. They
 * must also have faced a flop continuation bet, have CheckRaiseFlop set, and have a flop action
 * string longer than two characters. This filter matches the 4-bet fold stat's, and only the
 * tested prefix differs, so both stats share one denominator population. The numerator counts
 * prefix matches among qualifying hands, and Value divides the two on read. Counters are raised
 * through Interlocked, so concurrent calls to ProcessPlayerHand do not lose increments.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatCheckRaiseRaiseVsFlopCBet4BetPot : StatBase
    {
        private int _numerator = 0;
        private int _denominator = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand qualifies if either four-bet flag is set; three-bet flags are not checked, so
            // they neither add nor exclude hands.
            if (playerhand.FacingFlopContinuationBet
                && (playerhand.DidFourBet
                    || playerhand.FacingPreflopFourBet)
                && playerhand.CheckRaiseFlop
                && playerhand.FlopActionsString.Length > 2)
            {
                // Each qualifying hand is counted here, whether it matches or not.
                Interlocked.Increment(ref _denominator);
                // The Decrypt argument here is the raise prefix, not the one the fold stats
                // decode.
                if (playerhand.FlopActionsString.StartsWith(StaticHelperFunctions.local().Decrypt("o", 149450)))
                {
                    Interlocked.Increment(ref _numerator);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 150160); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 150218); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 150370); }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsContinuationBet; }
        }

        /// <summary>
        /// This shares its sort-key argument with the 3-bet and raised-pot variants.
        /// </summary>
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 146706); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 150460); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 150542); }
        }

        /// <summary>
        /// Before any hand qualifies, this returns decimal.MinValue instead of a fraction; after
        /// that, for example, 3 hits over 6 hands gives 0.5m.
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
        /// The clone has fresh counters; accumulated data is not copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatCheckRaiseRaiseVsFlopCBet4BetPot();
        }
    }

}
