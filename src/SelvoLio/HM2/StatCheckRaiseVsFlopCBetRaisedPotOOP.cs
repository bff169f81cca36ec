/*
 * Tracks how often a player who checked the flop raised a flop continuation bet. Only pots with no
 * four-bet, a preflop action string of at most two characters and no recorded three-bettor are
 * counted. Each ProcessPlayerHand call filters one hand, then atomically bumps a denominator for
 * eligible responses and a numerator for raises. Value divides the two counters.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2 {

    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatCheckRaiseVsFlopCBetRaisedPotOOP : StatBase {

        /// <summary>
        /// Counts fold, call or raise responses to the c-bet in hands where stacks still allowed a
        /// raise.
        /// </summary>
        private int denominator;

        private int numerator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
            // Because && binds tighter than ||, the last three terms form one group. A non-empty
            // FirstThreeBetPlayerName causes an exit whenever no four-bet was involved, and
            // four-bet hands have already exited through the earlier terms. For example, a hand
            // with an empty three-bettor name, a two-character preflop string, a checked flop and
            // a faced c-bet goes on.
            if (!playerhand.FacingFlopContinuationBet
                || !playerhand.CheckFlop
                || playerhand.FlopActionsString.Length <= 1
                || playerhand.FacingPreflopFourBet
                || playerhand.DidFourBet
                || playerhand.PreflopActionsString.Length > 2
                || playerhand.FirstThreeBetPlayerName != string.Empty
                && !playerhand.FacingPreflopFourBet
                && !playerhand.DidFourBet) {
                // Exit if player did not face cbet (regardless of position) on flop, or if player checked flop but no cbet faced
                return;
            }

            if (playerhand.FoldedToFlopContinuationBet
                || playerhand.CalledFlopContinuationBet
                || playerhand.RaisedFlopContinuationBet) {
                // When stack sizes rule out a raise, the hand is left out of the rate altogether.
                if (playerhand.NoFlopSecondRaisePossibleDueToStackSizes == false) {
                    // Only interested in hands where player could have raised via raiseCap or where raising via raiseCap is known
                    _ = Interlocked.Increment(ref this.denominator);
                }
            }

            // This uses the same stack test as the denominator, so the numerator can never exceed
            // the denominator.
            if (!playerhand.RaisedFlopContinuationBet || playerhand.NoFlopSecondRaisePossibleDueToStackSizes) {
                return;
            }

            _ = Interlocked.Increment(ref this.numerator);
        }

        public override string Header => Strings.CHECKRAISE_VS_FLOP_CBET_RAISEDPOT_OOP_HEADER;

        public override string SearchTerms => Strings.CHECKRAISE_VS_FLOP_CBET_RAISEDPOT_OOP_SEARCHTERMS;

        public override string UserStatname => Strings.CHECKRAISE_VS_FLOP_CBET_RAISEDPOT_OOP_USERSTATNAME;

        public override StatCategories Category => StatCategories.vsContinuationBet;

        public override string NumericalSortKey1 => "1";

        public override string HeaderMouseOverText => Strings.CHECKRAISE_VS_FLOP_CBET_RAISEDPOT_OOP_HEADERMOUSEOVER;

        public override string MouseOverText => Strings.CHECKRAISE_VS_FLOP_CBET_RAISEDPOT_OOP_USERSTATNAME;

        /// <summary>
        /// A zero denominator yields decimal.MinValue; otherwise, for example, 1 raise out of 4
        /// hands gives 0.25.
        /// </summary>
        public override object Value
            => this.denominator > 0 ? (decimal)this.numerator * 1.0m / (decimal)this.denominator : decimal.MinValue;

        public override object Denominator => this.denominator;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone() {
            // Returns a new instance whose counters start at zero.
            return new StatCheckRaiseVsFlopCBetRaisedPotOOP();
        }
    }
}
