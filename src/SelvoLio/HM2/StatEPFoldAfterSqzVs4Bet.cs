/*
 * Tracks early-position hands in which the player could squeeze, did squeeze and then responded to
 * a preflop 4-bet, and how many of those responses were folds. ProcessPlayerHand filters each hand
 * and bumps the two shared counters. Value, Denominator and MouseOverText report from those
 * counters, and the other properties are fixed labels and settings.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatEPFoldAfterSqzVs4Bet : StatBase
    {
        private int folds = 0;
        private int attempts = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand counts only if at least one of call, fold or raise versus the 4-bet is set. A
            // squeeze where none of the three is set is skipped, so attempts measure responses to
            // a 4-bet rather than squeezes.
            if (playerhand.Position != PositionType.EarlyPosition || !playerhand.CouldSqueeze || !playerhand.DidSqueeze || 
                (!playerhand.CalledPreflopFourBet && !playerhand.FoldedToPreflopFourBet && !playerhand.RaisedPreflopFourBet))
                return;

            // Counted before the fold check, so folds stay at or below attempts; Interlocked keeps
            // concurrent increments from being lost.
            Interlocked.Increment(ref attempts);
            if (!playerhand.FoldedToPreflopFourBet)
                return;
            Interlocked.Increment(ref folds);
        }

        public override string Header
        {
            get { return "Fold after sqz vs 4B Early"; }
        }

        public override string SearchTerms
        {
            get { return "Fold to Preflop 4Bet after Squeezing in EP"; }
        }

        public override string UserStatname
        {
            get { return "EPFoldAfterSqzVs4B"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Squeeze; }
        }

        public override string NumericalSortKey1
        {
            get { return "0954"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Fold to 4Bet after Squeezing in Early Position. Example: player in MP/CO/BU raises, you squeeze, and the player called. Then, you 4Bet and the player folds. Attempts= situations where facing a squeeze and facing a 4-Bet. Percentage Calculation= Number of Folds to 4bet/Number of Attempts. "; }
        }

        public override string MouseOverText
        {
            get { return "Attempts: " + attempts.ToString() + "     Folds to 4Bet: " + folds.ToString(); }
        }

        public override object Value
        {
            // For example, 2 folds out of 5 attempts gives 0.4m, while zero attempts gives
            // decimal.MinValue rather than a division by zero.
            get { return (attempts > 0) ? ((decimal)folds * 1.0m / (decimal)attempts) : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return attempts; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override object Clone()
        {
            // Creates a new, empty instance; the counts of this one are not copied.
            return (new StatEPFoldAfterSqzVs4Bet());
        }
    }
}
