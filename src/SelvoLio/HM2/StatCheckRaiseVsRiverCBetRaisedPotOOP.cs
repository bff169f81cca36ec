/*
 * Tracks how often a player who checked the river raised a river continuation bet. Only pots with
 * no three-bet or four-bet activity and a preflop action string of at most two characters are
 * counted. Each ProcessPlayerHand call filters one hand and then atomically bumps a denominator
 * and a numerator. Value divides them.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2 {

    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatCheckRaiseVsRiverCBetRaisedPotOOP : StatBase {

        private int denominator;

        private int numerator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
            // The last term groups by precedence as CouldThreeBet && (the preflop string equals
            // CHECK + CALLS + RAISE). Together with the FacingPreflopThreeBet and DidThreeBet
            // terms, it drops every hand with three-bet involvement. Hands with four-bets or a
            // preflop string longer than two characters are dropped as well.
            if (!playerhand.FacingRiverContinuationBet
                || !playerhand.CheckRiver
                || playerhand.RiverActionsString.Length <= 1
                || playerhand.FacingPreflopFourBet
                || playerhand.DidFourBet
                || playerhand.PreflopActionsString.Length > 2
                || playerhand.FacingPreflopThreeBet
                || playerhand.DidThreeBet
                || playerhand.CouldThreeBet && playerhand.PreflopActionsString == GameActions.CHECK + GameActions.CALLS + GameActions.RAISE) {
                // Exit if player did not face cbet (regardless of position) on river, or if player checked river but no cbet faced
                return;
            }

            // In this method the stack flag gates only the raise branch. A fold or call counts
            // even when NoRiverSecondRaisePossibleDueToStackSizes is true. For example, a fold
            // with that flag set adds 1 to the denominator and nothing to the numerator.
            if (playerhand.FoldedToRiverContinuationBet
                || playerhand.CalledRiverContinuationBet
                || playerhand.RaisedRiverContinuationBet && !playerhand.NoRiverSecondRaisePossibleDueToStackSizes) {
                _ = Interlocked.Increment(ref this.denominator);
            }

            // This matches the raise branch above, so every raise that reaches the numerator was
            // also counted in the denominator.
            if (!playerhand.RaisedRiverContinuationBet || playerhand.NoRiverSecondRaisePossibleDueToStackSizes) {
                return;
            }

            // The numerator gets only the raises that the denominator also counts.
            _ = Interlocked.Increment(ref this.numerator);
        }

        public override string Header => Strings.CHECKRAISE_VS_RIVER_CBET_RAISEDPOT_OOP_HEADER;

        public override string SearchTerms => Strings.CHECKRAISE_VS_RIVER_CBET_RAISEDPOT_OOP_SEARCHTERMS;

        public override string UserStatname => Strings.CHECKRAISE_VS_RIVER_CBET_RAISEDPOT_OOP_USERSTATNAME;

        public override StatCategories Category => StatCategories.vsContinuationBet;

        public override string NumericalSortKey1 => "1";

        public override string HeaderMouseOverText => Strings.CHECKRAISE_VS_RIVER_CBET_RAISEDPOT_OOP_HEADERMOUSEOVER;

        public override string MouseOverText => Strings.CHECKRAISE_VS_RIVER_CBET_RAISEDPOT_OOP_USERSTATNAME;

        /// <summary>
        /// A zero denominator gives decimal.MinValue; otherwise, for example, 1 raise out of 5
        /// gives 0.2.
        /// </summary>
        public override object Value
            => this.denominator > 0 ? (decimal)this.numerator * 1.0m / (decimal)this.denominator : decimal.MinValue;

        public override object Denominator => this.denominator;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone() {
            // Returns a new instance whose counters start at zero.
            return new StatCheckRaiseVsRiverCBetRaisedPotOOP();
        }
    }
}
