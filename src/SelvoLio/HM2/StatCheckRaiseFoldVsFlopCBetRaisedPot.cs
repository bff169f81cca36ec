/*
 * Applies the same counting scheme as the 4-bet fold stat to a narrower "raised pot" filter, using
 * the same decoded flop-prefix test. A hand qualifies when it faced a flop continuation bet and
 * passed at least one raised-pot test: DidPFR is set, the preflop action facing the player is
 * Raiser or RaiserPlusCallers, or the preflop action string is longer than one character. It must
 * also have CheckRaiseFlop set, a flop action string longer than two characters, and none of the
 * three-bet or four-bet flags. The denominator counts qualifying hands, the numerator counts those
 * with a prefix match, and Value computes their ratio only when read.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatCheckRaiseFoldVsFlopCBetRaisedPot : StatBase
    {
        private int _numerator = 0;
        private int _denominator = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Any one of the four raised-pot tests is enough. For example, a hand with DidPFR
            // false, a facing type other than the two listed, and a two-character preflop string
            // still passes this group.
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
                // This counts the hand before the prefix test, so _numerator stays at or below
                // _denominator.
                Interlocked.Increment(ref _denominator);
                // The Decrypt argument matches the 4-bet fold stat's, so both fold stats test the
                // same prefix.
                if (playerhand.FlopActionsString.StartsWith(StaticHelperFunctions.local().Decrypt("o", 147826)))
                {
                    Interlocked.Increment(ref _numerator);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 148994); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 149042); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 149196); }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsContinuationBet; }
        }

        /// <summary>
        /// This is the same sort-key argument the 4-bet and 3-bet variants use.
        /// </summary>
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 146706); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 149282); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticHelperFunctions.local().Decrypt("o", 149352); }
        }

        /// <summary>
        /// This computes a ratio from 0 to 1; for example, 1 hit over 4 hands gives 0.25m. It
        /// returns decimal.MinValue when no hand has qualified.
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
        /// Returns a new instance with zeroed counters; the current tallies are not copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatCheckRaiseFoldVsFlopCBetRaisedPot();
        }
    }

}
