/*
 * Holds two stats with the same logic that measure how often a player folds to a steal, one from
 * the big blind and one from the small blind. Each hand in the matching position that faced a
 * steal adds a game, and a hand where the steal was folded also adds a loss. Value is losses over
 * games, Denominator is the game count, and the text properties show the raw pair.
 */
using System.Linq;

namespace SelvoLio.HM3
{
    public class StatFoldStealBB : StatBase
    {
        private int _losses = 0;
        private int _games = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Other positions are ignored, so this stat and the small blind stat below never count
            // the same hand.
            if (playerhand.Position != PositionType.BigBlind) return;
            if (playerhand.FacingSteal == false) return;
            System.Threading.Interlocked.Increment(ref _games);
            // The loss is only counted after the game, so losses never exceed games.
            if (!playerhand.FacingStealFolded) return;
            System.Threading.Interlocked.Increment(ref _losses);
        }

        public override string Header => "StealF BB";

        public override string SearchTerms => "BigBlind";

        public override string UserStatname => "Steal Fold BB";

        public override StatCategories Category => StatCategories.vsSteal;

        public override string NumericalSortKey1 => "26030";

        public override string HeaderMouseOverText => "Steal Fold % from Big Blind";

        public override string MouseOverText
        {
            // The fold count comes first, then the number of steals faced.
            get { return "Steals " + _losses.ToString()  + "/" + _games.ToString();  }
        }

        public override object Value
        {
            get
            {
                // For example, 7 folds from 10 steals faced gives 0.7. If no steals were faced,
                // decimal.MinValue is returned.
                if (_games > 0)
                    return ((decimal)_losses) * 1.0M / ((decimal)_games);
                return decimal.MinValue;
            }
        }

        public override object Denominator => _games;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            // Counters start at zero in the clone.
            return new StatFoldStealBB();
        }
    }

    public class StatFoldStealSB : StatBase
    {
        private int _losses = 0;
        private int _games = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Same rules as the big blind stat, but filtered to the small blind and kept in its
            // own counters.
            if (playerhand.Position != PositionType.SmallBlind) return;
            if (playerhand.FacingSteal == false) return;
            System.Threading.Interlocked.Increment(ref _games);
            if (!playerhand.FacingStealFolded) return;
            System.Threading.Interlocked.Increment(ref _losses);
        }

        public override string Header => "StealF SB";

        public override string SearchTerms => "SmallBlind";

        public override string UserStatname => "Steal Fold SB";

        public override StatCategories Category => StatCategories.vsSteal;

        public override string NumericalSortKey1 => "26060";

        public override string HeaderMouseOverText => "Steal Fold % from Small Blind";

        public override string MouseOverText
        {
            get { return "Steals " + _losses.ToString() + "/" + _games.ToString(); }
        }

        public override object Value
        {
            get
            {
                // Returns a fraction from 0 to 1, or decimal.MinValue when no steals were faced.
                if (_games > 0)
                    return ((decimal)_losses) * 1.0M / ((decimal)_games);
                return decimal.MinValue;
            }
        }

        public override object Denominator => _games;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            return new StatFoldStealSB();
        }
    }
}
