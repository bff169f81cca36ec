using SelvoLio.HM3;
namespace SelvoLio.HM2 {

    using System.Runtime.CompilerServices;
    using System.Threading;

    /// <summary>
    /// Three-bet pot variant: a first three-bettor must be named, with no four-bet faced or made
    /// and at most two preflop actions.
    /// </summary>
    public class StatCheckRaiseVsFlopCBetThreeBetPotOOP : StatBase {

        private int denominator;

        private int numerator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
            // FacingPreflopFourBet and DidFourBet appear twice; the second pair changes nothing,
            // since the first pair already returns.
            if (!playerhand.FacingFlopContinuationBet
                || !playerhand.CheckFlop
                || playerhand.FlopActionsString.Length <= 1
                || playerhand.FacingPreflopFourBet
                || playerhand.DidFourBet
                || playerhand.PreflopActionsString.Length > 2
                || playerhand.FirstThreeBetPlayerName == string.Empty
                || playerhand.FacingPreflopFourBet
                || playerhand.DidFourBet) {
                // Exit if player did not face cbet (regardless of position) on flop, or if player checked flop but no cbet faced
                return;
            }

            if (playerhand.FoldedToFlopContinuationBet
                || playerhand.CalledFlopContinuationBet
                || playerhand.RaisedFlopContinuationBet) {
                // Hands where stack sizes rule out a raise never reach the denominator, and the
                // raise check after this leaves them out of the numerator too.
                if (playerhand.NoFlopSecondRaisePossibleDueToStackSizes == false) {
                    // Only interested in hands where player could have raised via raiseCap or where raising via raiseCap is known
                    _ = Interlocked.Increment(ref this.denominator);
                }
            }

            if (!playerhand.RaisedFlopContinuationBet || playerhand.NoFlopSecondRaisePossibleDueToStackSizes) {
                return;
            }

            // Interlocked keeps the counters right under parallel processing.
            _ = Interlocked.Increment(ref this.numerator);
        }

        public override string Header => Strings.CHECKRAISE_VS_FLOP_CBET_THREEBETPOT_OOP_HEADER;

        public override string SearchTerms => Strings.CHECKRAISE_VS_FLOP_CBET_THREEBETPOT_OOP_SEARCHTERMS;

        public override string UserStatname => Strings.CHECKRAISE_VS_FLOP_CBET_THREEBETPOT_OOP_USERSTATNAME;

        public override StatCategories Category => StatCategories.vsContinuationBet;

        public override string NumericalSortKey1 => "1";

        public override string HeaderMouseOverText => Strings.CHECKRAISE_VS_FLOP_CBET_THREEBETPOT_OOP_HEADERMOUSEOVER;

        public override string MouseOverText => Strings.CHECKRAISE_VS_FLOP_CBET_THREEBETPOT_OOP_USERSTATNAME;

        /// <summary>
        /// decimal.MinValue marks an empty sample; 1 raise out of 4 gives 0.25.
        /// </summary>
        public override object Value
            => this.denominator > 0 ? (decimal)this.numerator * 1.0m / (decimal)this.denominator : decimal.MinValue;

        public override object Denominator => this.denominator;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone() {
            return new StatCheckRaiseVsFlopCBetThreeBetPotOOP();
        }
    }
}
