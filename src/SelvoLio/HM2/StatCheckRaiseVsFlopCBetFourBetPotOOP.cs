/*
 * Tracks how often a player who checked the flop and then faced a flop continuation bet went on to
 * raise it. Only hands with a preflop four-bet, or a preflop action string longer than two
 * characters, are counted. Each call to ProcessPlayerHand filters one hand and bumps two counters
 * with Interlocked, so several threads can feed one instance. Value divides the two counters to
 * give a ratio that is shown as a percentage.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2 {

    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatCheckRaiseVsFlopCBetFourBetPotOOP : StatBase {

        /// <summary>
        /// Counts hands where a fold, call or raise against the c-bet is recorded and a raise was
        /// still possible.
        /// </summary>
        private int denominator;

        private int numerator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
            // A hand goes on only if it faced the flop c-bet, checked the flop and has a flop
            // action string of at least two characters. It also needs at least one of these: it
            // faced a four-bet, it made a four-bet, or its preflop string is longer than two
            // characters.
            if (!playerhand.FacingFlopContinuationBet
                || !playerhand.CheckFlop
                || playerhand.FlopActionsString.Length <= 1
                || (!playerhand.FacingPreflopFourBet
                    && !playerhand.DidFourBet
                    && playerhand.PreflopActionsString.Length <= 2)) {
                // Exit if player did not face cbet (regardless of position) on flop, or if player checked flop but no cbet faced
                return;
            }

            if (playerhand.FoldedToFlopContinuationBet
                || playerhand.CalledFlopContinuationBet
                || playerhand.RaisedFlopContinuationBet) {
                // If stack sizes rule out a raise, the hand adds nothing here, even when the
                // player folded or called. The rate is therefore taken only over spots where
                // raising was possible.
                if (playerhand.NoFlopSecondRaisePossibleDueToStackSizes == false) {
                    // Only interested in hands where player could have raised via raiseCap or where raising via raiseCap is known
                    _ = Interlocked.Increment(ref this.denominator);
                }
            }

            // The numerator gets only the raises that the denominator also counts.
            if (!playerhand.RaisedFlopContinuationBet || playerhand.NoFlopSecondRaisePossibleDueToStackSizes) {
                return;
            }

            _ = Interlocked.Increment(ref this.numerator);
        }

        public override string Header => Strings.CHECKRAISE_VS_FLOP_CBET_FOURBETPOT_OOP_HEADER;

        public override string SearchTerms => Strings.CHECKRAISE_VS_FLOP_CBET_FOURBETPOT_OOP_SEARCHTERMS;

        public override string UserStatname => Strings.CHECKRAISE_VS_FLOP_CBET_FOURBETPOT_OOP_USERSTATNAME;

        public override StatCategories Category => StatCategories.vsContinuationBet;

        public override string NumericalSortKey1 => "1";

        public override string HeaderMouseOverText => Strings.CHECKRAISE_VS_FLOP_CBET_FOURBETPOT_OOP_HEADERMOUSEOVER;

        public override string MouseOverText => Strings.CHECKRAISE_VS_FLOP_CBET_FOURBETPOT_OOP_USERSTATNAME;

        /// <summary>
        /// For example, 3 raises over 12 counted hands gives 0.25. When no hand has been counted,
        /// decimal.MinValue is returned instead of dividing by zero.
        /// </summary>
        public override object Value
            => this.denominator > 0 ? (decimal)this.numerator * 1.0m / (decimal)this.denominator : decimal.MinValue;

        public override object Denominator => this.denominator;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone() {
            // Returns a fresh instance with both counters at zero; the counts gathered so far are
            // not copied.
            return new StatCheckRaiseVsFlopCBetFourBetPotOOP();
        }
    }
}
