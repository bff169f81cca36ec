/*
 * Six per-hand statistics are defined here. Five count how often a player three-bet preflop when
 * able to, each from one seat. The sixth counts big-blind folds in hands opened by the tracked
 * current player. Each class holds two private integer counters that ProcessPlayerHand feeds one
 * hand at a time, and the display properties read them back, with Value dividing one by the other.
 * Increments go through Interlocked, so concurrent calls on one instance do not lose counts. Clone
 * returns a fresh instance with zeroed counters rather than a copy of the tallies.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatThreeBetFromBTN : StatBase
    {
        /// <summary>
        /// Counts hands where the player sat on the button and could three-bet; the numerator is
        /// only bumped after this, so it never exceeds it.
        /// </summary>
        private int _denominator;

        private int _numerator;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Both the chance and the seat must hold before anything is counted, so a button
            // three-bet without a recorded chance adds to neither counter.
            if (!playerhand.CouldThreeBet || playerhand.Position != PositionType.Button) return;
            System.Threading.Interlocked.Increment(ref _denominator);
            if (!playerhand.DidThreeBet) return;
            // Reached only when the denominator was already incremented for this same hand, which
            // keeps the ratio at or below 1.
            System.Threading.Interlocked.Increment(ref _numerator);
        }

        public override string Header => "3B BTN";
        public override string SearchTerms => "3B,BTN";
        public override string UserStatname => "3Bet from Button %";

        public override StatCategories Category => StatCategories.ThreeBet;
        /// <summary>
        /// The five seat stats use sort keys 9992 to 9995 in the order EP, MP, CO, BTN; the keys
        /// are strings, not numbers.
        /// </summary>
        public override string NumericalSortKey1 => "9995";
        public override string HeaderMouseOverText => "3Bet from Button %";
        /// <summary>
        /// Built from the live counters each time it is read, so it reflects every hand processed
        /// so far.
        /// </summary>
        public override string MouseOverText => "Did 3Bet Preflop: " + _numerator+" Could 3Bet Preflop: " +_denominator;
        /// <summary>
        /// 1.0M forces decimal division: with 5 three-bets from 20 chances this gives 0.25, where
        /// integer division would give 0. The result is a fraction, not multiplied by 100. With no
        /// chances it returns decimal.MinValue instead of dividing by zero.
        /// </summary>
        public override object Value => (_denominator > 0) ? _numerator * 1.0M / _denominator : decimal.MinValue;
        public override object Denominator => _denominator;
        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            // Returns an empty stat, not a copy, so counts collected on this instance are not
            // carried over.
            return new StatThreeBetFromBTN();
        }
    }

    public class StatThreeBetFromCO : StatBase
    {
        private int _denominator;

        private int _numerator;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Same gate as the button stat but for the cutoff seat; only the position constant
            // differs.
            if (!playerhand.CouldThreeBet || playerhand.Position != PositionType.Cutoff) return;
            System.Threading.Interlocked.Increment(ref _denominator);
            if (!playerhand.DidThreeBet) return;
            System.Threading.Interlocked.Increment(ref _numerator);
        }

        public override string Header => "3B CO";
        public override string SearchTerms => "3B,CO";
        public override string UserStatname => "3Bet from Cutoff %";

        public override StatCategories Category => StatCategories.ThreeBet;
        public override string NumericalSortKey1 => "9994";
        public override string HeaderMouseOverText => "3Bet from Cutoff %";
        public override string MouseOverText => "Did 3Bet Preflop: " + _numerator + " Could 3Bet Preflop: " + _denominator;
        /// <summary>
        /// Same ratio rule: a fraction, or decimal.MinValue while the denominator is zero.
        /// </summary>
        public override object Value => (_denominator > 0) ? _numerator * 1.0M / _denominator : decimal.MinValue;
        public override object Denominator => _denominator;
        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            return new StatThreeBetFromCO();
        }
    }

    public class StatThreeBetFromEP : StatBase
    {
        private int _denominator;

        private int _numerator;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Early-position version of the same count.
            if (!playerhand.CouldThreeBet || playerhand.Position != PositionType.EarlyPosition) return;
            System.Threading.Interlocked.Increment(ref _denominator);
            if (!playerhand.DidThreeBet) return;
            System.Threading.Interlocked.Increment(ref _numerator);
        }

        public override string Header => "3B EP";
        public override string SearchTerms => "3B,EP";
        public override string UserStatname => "3Bet from Early Position %";

        public override StatCategories Category => StatCategories.ThreeBet;
        public override string NumericalSortKey1 => "9992";
        public override string HeaderMouseOverText => "3Bet from Early Position %";
        public override string MouseOverText => "Did 3Bet Preflop: " + _numerator + " Could 3Bet Preflop: " + _denominator;
        public override object Value => (_denominator > 0) ? _numerator * 1.0M / _denominator : decimal.MinValue;
        public override object Denominator => _denominator;
        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            // A new instance starts both counters at zero.
            return new StatThreeBetFromEP();
        }
    }

    public class StatThreeBetFromMP : StatBase
    {
        private int _denominator;

        private int _numerator;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Middle-position version of the same count.
            if (!playerhand.CouldThreeBet || playerhand.Position != PositionType.MiddlePosition) return;
            System.Threading.Interlocked.Increment(ref _denominator);
            if (!playerhand.DidThreeBet) return;
            System.Threading.Interlocked.Increment(ref _numerator);
        }

        public override string Header => "3B MP";
        public override string SearchTerms => "3B,MP";
        public override string UserStatname => "3Bet from Middle Position %";

        public override StatCategories Category => StatCategories.ThreeBet;
        public override string NumericalSortKey1 => "9993";
        public override string HeaderMouseOverText => "3Bet from Middle Position %";
        public override string MouseOverText => "Did 3Bet Preflop: " + _numerator + " Could 3Bet Preflop: " + _denominator;
        public override object Value => (_denominator > 0) ? _numerator * 1.0M / _denominator : decimal.MinValue;
        public override object Denominator => _denominator;
        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            return new StatThreeBetFromMP();
        }
    }

    public class StatThreeBetFromSB : StatBase
    {
        private int _denominator;

        private int _numerator;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Small-blind version of the same count.
            if (!playerhand.CouldThreeBet || playerhand.Position != PositionType.SmallBlind) return;
            System.Threading.Interlocked.Increment(ref _denominator);
            if (!playerhand.DidThreeBet) return;
            System.Threading.Interlocked.Increment(ref _numerator);
        }

        /// <summary>
        /// This class does not override UserStatname or NumericalSortKey1, so those come from
        /// StatBase.
        /// </summary>
        public override string Header => "3B SB";
        public override string HeaderMouseOverText => "3Bet from Small Blind %";
        public override string MouseOverText => "Did 3Bet Preflop: " + _numerator + " Could 3Bet Preflop: " + _denominator;
        public override object Value => (_denominator > 0) ? _numerator * 1.0M / _denominator : decimal.MinValue;
        public override object Denominator => _denominator;
        public override StatCategories Category => StatCategories.ThreeBet;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override string SearchTerms => "3B,SB";

        public override object Clone()
        {
            return new StatThreeBetFromSB();
        }
    }

    /// <summary>
    /// Counts, for the big-blind player, hands where the tracked current player made the first
    /// raise from any other seat. It then records whether the big blind's first preflop action was
    /// a fold.
    /// </summary>
    public class StatThreeBetHeroRaiseFromBB : StatBase
    {
        private int _denominator;

        private int _numerator;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Skips the hand unless the first raiser's key, built as name, underscore, site (for
            // example "P_S"), is found in PokerManager's current player value. This keeps the stat
            // tied to hands opened by that player.
            if (!PokerManager.Instance.CurrentPlayer.Contains($"{playerhand.FirstRaiserPlayerName}_{playerhand.PokerSite}")) return;
            // FirstRaiserPositionType is a short, so each enum value is cast before comparing. The
            // hand passes only if the opener sat in EP, MP, CO, BTN or SB, this player is the big
            // blind, and the big blind could three-bet.
            if ((playerhand.FirstRaiserPositionType != (short)PositionType.EarlyPosition
                && playerhand.FirstRaiserPositionType != (short)PositionType.MiddlePosition
                && playerhand.FirstRaiserPositionType != (short)PositionType.Cutoff
                && playerhand.FirstRaiserPositionType != (short)PositionType.Button
                && playerhand.FirstRaiserPositionType != (short)PositionType.SmallBlind)
                || (playerhand.Position != PositionType.BigBlind
                || !playerhand.CouldThreeBet)) return;
            System.Threading.Interlocked.Increment(ref _denominator);
            // Only the first character of the big blind's preflop action string is checked. A hand
            // whose string starts with "f" counts toward the numerator, while an empty string adds
            // to the denominator only.
            if (!playerhand.PreflopActionsString.StartsWith("f")) return;
            System.Threading.Interlocked.Increment(ref _numerator);
        }

        public override string Header => "Hero 3B vs BB";

        public override StatCategories Category => StatCategories.vsHero;
        public override string SearchTerms => "3B,BB,Hero";
        public override string UserStatname => "BB Folds to Hero 3Bet %";
        public override string NumericalSortKey1 => "2008";
        public override string HeaderMouseOverText => "3Bet v BigBlind %, Hero Open";
        /// <summary>
        /// Unlike the seat stats, this text shows the denominator first and the numerator second.
        /// </summary>
        public override string MouseOverText => "Did Hero 3Bet vs BigBlind: "+_denominator+ " When because BB folded: "+_numerator;
        /// <summary>
        /// A fraction of qualifying hands: 3 folds in 12 hands gives 0.25, and no qualifying hands
        /// gives decimal.MinValue.
        /// </summary>
        public override object Value => (_denominator > 0) ? _numerator * 1.0M / _denominator : decimal.MinValue;
        public override object Denominator => _denominator;
        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            // Fresh instance with zeroed counters, as with the other stats.
            return new StatThreeBetHeroRaiseFromBB();
        }
    }
}
