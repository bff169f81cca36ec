/*
 * Applies the raised-pot filter from the raised-pot fold stat with the raise prefix test instead
 * of the fold one. A hand qualifies when it faced a flop continuation bet and passed at least one
 * raised-pot test: DidPFR is set, the facing type is Raiser or RaiserPlusCallers, or the preflop
 * action string is longer than one character. It must also have CheckRaiseFlop set, a flop action
 * string longer than two characters, and no three-bet or four-bet flag. Qualifying hands raise the
 * denominator, and prefix matches raise the numerator. Because of the exclusions, these hands
 * never overlap the 3-bet or 4-bet raise samples.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatCheckRaiseRaiseVsFlopCBetRaisedPot : StatBase
    {
        private int _numerator = 0;
        private int _denominator = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The four raised-pot tests are alternatives, but all four exclusion flags must be
            // false. For example, a hand with DidPFR set and FacingPreflopThreeBet set is
            // rejected.
            if (playerhand.FacingFlopContinuationBet
                && (playerhand.DidPFR
                    || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser
                    || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers
					|| playerhand.PreflopActionsString.Length > 1)
                && playerhand.CheckRaiseFlop
                && playerhand.FlopActionsString.Length > 2
                && !playerhand.DidThreeBet
                && !playerhand.FacingPreflopThreeBet
                && !playerhand.DidFourBet
                && !playerhand.FacingPreflopFourBet)
            {
                // Increments the sample size before testing the prefix, which keeps _numerator at
                // or below _denominator.
                Interlocked.Increment(ref _denominator);
                // This is the same raise-prefix argument the other raise variants use.
                if (playerhand.FlopActionsString.StartsWith(StaticHelperFunctions.local().Decrypt("o", 149450)))
                {
                    Interlocked.Increment(ref _numerator);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 150638); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 150686); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 150842); }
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
            get { return StaticHelperFunctions.local().Decrypt("o", 150930); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 151002); }
        }

        /// <summary>
        /// For example, 4 hits over 16 hands gives 0.25m. It returns decimal.MinValue when no hand
        /// has qualified.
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
        /// The clone is a new instance with zero counts, not a snapshot of this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatCheckRaiseRaiseVsFlopCBetRaisedPot();
        }
    }

}
