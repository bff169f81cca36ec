/*
 * Measures how often a cutoff open-raise into an unopened pot ends with the player winning money
 * before the flop without reraising further. ProcessPlayerHand keeps only open-raise hands and
 * atomically counts attempts and wins, and Value divides the two when read.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatCOStealWin : StatBase
    {
        #region Statistic Properties
        public override string Header { get { return "CO Steal Wins"; } }
        public override string SearchTerms { get { return "CO Steal Win Profit Positive Amount Money Steal Preflop Pot Won Take Succeed Open Raise Bet Stealing"; } }
        public override string UserStatname { get { return "CO Steal Win"; } }
        public override StatCategories Category { get { return StatCategories.Steal; } }
        public override string NumericalSortKey1 { get { return Category.ToString() + "_4"; } }
        public override string HeaderMouseOverText { get { return "When taking action as the first raiser from the CO My net result after the Steal try"; } }
        public override string MouseOverText { get { return "Preflop was CO,\n\nDid a PFR,\n\nNo one was allowed to double steal,\n\nAnd your Net Amount Won > $0,\n\n" + COStealAttemptCount.ToString() + " / " + COStealWinCount.ToString(); } }
        /// <summary>
        /// For example, 10 cutoff opens with 6 of them won preflop gives 0.6m. Zero opens yields
        /// decimal.MinValue as a no-data marker.
        /// </summary>
        public override object Value { get { return (COStealAttemptCount > 0) ? ((decimal)COStealWinCount * 1.0m) / (decimal)COStealAttemptCount : decimal.MinValue; } }
        public override object Denominator { get { return COStealAttemptCount; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        #endregion Statistic Properties

        #region Private Fields
        private int COStealAttemptCount = 0;
        private int COStealWinCount = 0;
        #endregion Private Fields

        #region Public Methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.DidPfr && playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened && playerhand.Position == PositionType.Cutoff)
            {
                Interlocked.Increment(ref COStealAttemptCount);
                // A win needs all of these: the player did not see the flop, the net result is
                // positive, and the player made no three-, four- or five-bet. Pots taken after a
                // reraise battle therefore count as attempts only.
                if (!playerhand.SawFlop && playerhand.NetAmountWon > 0 && !playerhand.DidThreeBet && !playerhand.DidFourBet && !playerhand.DidFiveBet)
                    Interlocked.Increment(ref COStealWinCount);
            }
        }

        public override object Clone() { return new StatCOStealWin(); }
        #endregion Public Methods
    }
}
