/*
 * Tracks how often a big-blind player who squeezed preflop then folds when a four-bet comes back.
 * ProcessPlayerHand filters each hand in two stages: first on the squeeze itself, then on whether
 * any response to a four-bet was recorded. Only then does it count an opportunity, plus a hit for
 * a fold. Value turns the pair of counters into a percentage.
 */
namespace SelvoLio.HM3
{
    public class StatBBFoldAfterSqzVs4Bet : StatBase
    {
        #region Properties

        public override string Header => Localization.statBBFoldAfterSqzVs4BetHeader;
        public override string SearchTerms => Localization.statBBFoldAfterSqzVs4BetTerms;
        public override string UserStatname => Localization.statBBFoldAfterSqzVs4BetUserName;
        public override StatCategories Category => StatCategories.Squeeze;
        public override string NumericalSortKey1 => "00strategic";
        public override string HeaderMouseOverText => Localization.statBBFoldAfterSqzVs4BetHeaderMouseOver;
        public override string MouseOverText => Localization.StatMouseOverText(SqueezeVs4BetOpps, SqueezeVs4BetFolds);

        /// <summary>
        /// For example, 2 folds in 8 four-bet responses gives 0.25. With no responses it returns
        /// decimal.MinValue.
        /// </summary>
        public override object Value => SqueezeVs4BetOpps > 0 ? (decimal)SqueezeVs4BetFolds * 1.0m / SqueezeVs4BetOpps : decimal.MinValue;

        public override object Denominator => SqueezeVs4BetOpps;

        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        #endregion

        private int SqueezeVs4BetFolds;
        private int SqueezeVs4BetOpps;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Both CouldSqueeze and DidSqueeze must hold, so a squeeze chance that was passed up
            // is not counted.
            if (playerhand.Position != PositionType.BigBlind || !playerhand.CouldSqueeze || !playerhand.DidSqueeze)
            {
                return;
            }

            // If none of the call, fold or raise flags for a four-bet is set, no four-bet response
            // was recorded, and the hand adds nothing to the denominator.
            if (!playerhand.CalledPreFlopFourBet && !playerhand.FoldedToPreFlopFourBet && !playerhand.RaisedPreFlopFourBet)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref SqueezeVs4BetOpps);

            // Calls and re-raises stay in the denominator only, which lowers the fold percentage.
            if (!playerhand.FoldedToPreFlopFourBet)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref SqueezeVs4BetFolds);
        }

        public override object Clone()
        {
            return new StatBBFoldAfterSqzVs4Bet();
        }
    }
}
