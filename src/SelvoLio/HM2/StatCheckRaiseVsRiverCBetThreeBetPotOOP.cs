/*
 * Tracks how often a player who checked the river raised a river continuation bet in pots with
 * three-bet involvement and no four-bet. ProcessPlayerHand filters each hand, then atomically
 * bumps a denominator for eligible responses and a numerator for raises. Value divides the two
 * counters.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2 {

    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatCheckRaiseVsRiverCBetThreeBetPotOOP : StatBase {

        /// <summary>
        /// Counts fold, call or raise responses to the river c-bet where stacks still allowed a
        /// raise.
        /// </summary>
        private int denominator;

        private int numerator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
            // A hand stays only if it has no four-bet, a preflop string of at most two characters,
            // and at least one of these: it faced a three-bet, it made a three-bet, or it could
            // three-bet with a preflop string equal to CHECK + CALLS + RAISE. That last condition
            // is the exact opposite of the three-bet exclusion in
            // StatCheckRaiseVsRiverCBetRaisedPotOOP. Since the other checks are the same in both,
            // a hand that passes those checks lands in exactly one of the two stats.
            if (!playerhand.FacingRiverContinuationBet
                || !playerhand.CheckRiver
                || playerhand.RiverActionsString.Length <= 1
                || playerhand.FacingPreflopFourBet
                || playerhand.DidFourBet
                || playerhand.PreflopActionsString.Length > 2
                || !playerhand.FacingPreflopThreeBet
                && !playerhand.DidThreeBet
                && (!playerhand.CouldThreeBet
                    || playerhand.PreflopActionsString != GameActions.CHECK + GameActions.CALLS + GameActions.RAISE)) {
                // Exit if player did not face cbet (regardless of position) on river, or if player checked river but no cbet faced
                return;
            }

            if (playerhand.FoldedToRiverContinuationBet
                || playerhand.CalledRiverContinuationBet
                || playerhand.RaisedRiverContinuationBet) {
                // When stacks rule out a raise, the hand is kept out of the rate entirely.
                if (playerhand.NoRiverSecondRaisePossibleDueToStackSizes == false) {
                    // Only interested in hands where player could have raised via raiseCap or where raising via raiseCap is known
                    _ = Interlocked.Increment(ref this.denominator);
                }
            }

            // This is the same stack test the denominator uses, so the numerator stays at or below
            // the denominator.
            if (!playerhand.RaisedRiverContinuationBet || playerhand.NoRiverSecondRaisePossibleDueToStackSizes) {
                return;
            }

            _ = Interlocked.Increment(ref this.numerator);
        }

        public override string Header => Strings.CHECKRAISE_VS_RIVER_CBET_THREEBETPOT_OOP_HEADER;

        public override string SearchTerms => Strings.CHECKRAISE_VS_RIVER_CBET_THREEBETPOT_OOP_SEARCHTERMS;

        public override string UserStatname => Strings.CHECKRAISE_VS_RIVER_CBET_THREEBETPOT_OOP_USERSTATNAME;

        public override StatCategories Category => StatCategories.vsContinuationBet;

        public override string NumericalSortKey1 => "1";

        public override string HeaderMouseOverText => Strings.CHECKRAISE_VS_RIVER_CBET_THREEBETPOT_OOP_HEADERMOUSEOVER;

        public override string MouseOverText => Strings.CHECKRAISE_VS_RIVER_CBET_THREEBETPOT_OOP_USERSTATNAME;

        /// <summary>
        /// For example, 3 raises over 10 counted hands gives 0.3. With nothing counted,
        /// decimal.MinValue is returned.
        /// </summary>
        public override object Value
            => this.denominator > 0 ? (decimal)this.numerator * 1.0m / (decimal)this.denominator : decimal.MinValue;

        public override object Denominator => this.denominator;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone() {
            // Returns a fresh instance with zero counts rather than a copy of this instance's
            // counts.
            return new StatCheckRaiseVsRiverCBetThreeBetPotOOP();
        }
    }
}
