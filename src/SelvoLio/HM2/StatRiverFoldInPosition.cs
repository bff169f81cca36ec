/*
 * Measures how often a player folds to a river bet. It counts only hands where the player faces
 * that bet and did not check the river. Each qualifying hand raises the facing count, and a fold
 * also raises the fold count. Value is the fold share, with decimal.MinValue when there is no
 * sample. Increments are atomic, so concurrent ProcessPlayerHand calls don't lose counts.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRiverFoldInPosition : StatBase
    {
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands where the player checked the river are excluded even if a bet followed.
            if (!playerhand.CheckRiver && playerhand.RiverFacingBet)
            {
                // This runs before the fold test, so every qualifying hand enters the denominator
                // once, folded or not.
                Interlocked.Increment(ref nFacingBetCount);

                if (playerhand.RiverFacingBetFold)
                    Interlocked.Increment(ref nFoldCount);
            }
        }

        private int nFacingBetCount;

        private int nFoldCount;

        public override string Header => "Fold % (IP on River)";

        public override string SearchTerms => "Zusammengefasst pre flop pre raise fold neue spiele neue spiele gelöscht";

        public override string UserStatname => "River-Fold-In-Position";

        public override StatCategories Category => StatCategories.River;

        public override string NumericalSortKey1 => "04010";

        public override string HeaderMouseOverText => "Win Fold % is the ratio of Win Fold(ten) and Win Fold(en) you had the chance for. For example Win Fold = 10 means player starts with K 9 who raises the button then folds to a small blind 3bet 10% of the time. Note that in order to get a meaningful number the chances should be at least 10";

        /// <summary>
        /// The first number is the facing-bet count, the second the fold count.
        /// </summary>
        public override string MouseOverText => "River Fold: " + nFacingBetCount + ", River Fold: " + nFoldCount;

        /// <summary>
        /// Example: 8 bets faced with 2 folds give 2 / 8 = 0.25.
        /// </summary>
        public override object Value => nFacingBetCount > 0 ? nFoldCount * 1.0M / nFacingBetCount : decimal.MinValue;

        public override object Denominator => nFacingBetCount;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            // Returns a new instance and carries over no counts.
            return new StatRiverFoldInPosition();
        }
    }
}
