/*
 * Tracks how often a player who checked the river raised a river continuation bet. Only hands with
 * a preflop four-bet, or a preflop action string longer than two characters, are counted.
 * ProcessPlayerHand filters each hand and then increments the denominator and numerator
 * atomically, so concurrent callers can share one instance. Value reports their ratio as a
 * percentage.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2 {

    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatCheckRaiseVsRiverCBetFourBetPotOOP : StatBase {

        /// <summary>
        /// Counts river c-bet responses that are recorded as a fold, call or raise while a raise
        /// was still possible.
        /// </summary>
        private int denominator;

        private int numerator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
            // The hand must have faced the river c-bet, checked the river and have a river action
            // string of at least two characters. It must also have four-bet involvement or a
            // preflop string longer than two characters.
            if (!playerhand.FacingRiverContinuationBet
                || !playerhand.CheckRiver
                || playerhand.RiverActionsString.Length <= 1
                || (!playerhand.FacingPreflopFourBet
                    && !playerhand.DidFourBet
                    && playerhand.PreflopActionsString.Length <= 2)) {
                // Exit if player did not face cbet (regardless of position) on river, or if player checked river but no cbet faced
                return;
            }

            if (playerhand.FoldedToRiverContinuationBet
                || playerhand.CalledRiverContinuationBet
                || playerhand.RaisedRiverContinuationBet) {
                // Hands where stacks leave no room for a raise are dropped, so they do not lower
                // the rate.
                if (playerhand.NoRiverSecondRaisePossibleDueToStackSizes == false) {
                    // Only interested in hands where player could have raised via raiseCap or where raising via raiseCap is known
                    _ = Interlocked.Increment(ref this.denominator);
                }
            }

            // A call or fold stops here; a raise made when stacks rule one out is also skipped.
            if (!playerhand.RaisedRiverContinuationBet || playerhand.NoRiverSecondRaisePossibleDueToStackSizes) {
                return;
            }

            // The numerator gets only the raises that the denominator also counts.
            _ = Interlocked.Increment(ref this.numerator);
        }

        public override string Header => Strings.CHECKRAISE_VS_RIVER_CBET_FOURBETPOT_OOP_HEADER;

        public override string SearchTerms => Strings.CHECKRAISE_VS_RIVER_CBET_FOURBETPOT_OOP_SEARCHTERMS;

        public override string UserStatname => Strings.CHECKRAISE_VS_RIVER_CBET_FOURBETPOT_OOP_USERSTATNAME;

        public override StatCategories Category => StatCategories.vsContinuationBet;

        public override string NumericalSortKey1 => "1";

        public override string HeaderMouseOverText => Strings.CHECKRAISE_VS_RIVER_CBET_FOURBETPOT_OOP_HEADERMOUSEOVER;

        public override string MouseOverText => Strings.CHECKRAISE_VS_RIVER_CBET_FOURBETPOT_OOP_USERSTATNAME;

        /// <summary>
        /// For example, 2 raises over 8 counted hands gives 0.25. With nothing counted,
        /// decimal.MinValue is returned.
        /// </summary>
        public override object Value
            => this.denominator > 0 ? (decimal)this.numerator * 1.0m / (decimal)this.denominator : decimal.MinValue;

        public override object Denominator => this.denominator;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone() {
            // Returns an empty counter of the same kind; the current counts are not carried over.
            return new StatCheckRaiseVsRiverCBetFourBetPotOOP();
        }
    }
}
