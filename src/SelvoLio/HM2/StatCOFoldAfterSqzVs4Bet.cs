/*
 * Computes how often a cutoff player who squeezed preflop then folded to the four-bet that
 * followed. ProcessPlayerHand filters for hands where the player had the chance to squeeze, took
 * it, and then responded to a four-bet. It counts those hands and the folds among them with
 * Interlocked increments. Value divides folds by opportunities.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatCOFoldAfterSqzVs4Bet : StatBase
    {
        int totops;
        int totfolds;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.Cutoff) return;
            // Both CouldSqueeze and DidSqueeze must hold; a squeeze chance that was passed up
            // never counts.
            if (!playerhand.CouldSqueeze) return;
            if (!playerhand.DidSqueeze) return;

            // A squeeze that met no four-bet response, such as when everyone folded, is dropped
            // here before any counter moves.
            if (!playerhand.CalledPreflopFourBet && !playerhand.FoldedToPreflopFourBet && !playerhand.RaisedPreflopFourBet) return;

            // The call, fold and raise responses all add an opportunity, but only the fold adds to
            // the numerator.
            Interlocked.Increment(ref totops);

            if (playerhand.FoldedToPreflopFourBet)
            {
                Interlocked.Increment(ref totfolds);
            }

        }

        //Stat Meta Data
        public override string Header
        {
            get
            {
                return "C/O Fold After Sqz 4Bet";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Squeeze";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "C/O Fold After Sqz vs 4Bet";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.Squeeze;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "50";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "C/O Fold After Sqz 4Bet";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return " Raw Stats ->  Tried:" + totops.ToString() + " Folds:" + totfolds.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // Example: 4 folds out of 10 four-bets faced after squeezing gives 0.4.
                if (totops > 0)
                    return ((decimal)totfolds * 1.0m) / (decimal)totops;
                // decimal.MinValue, not zero, is the result when nothing qualified.
                return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                // The raw opportunity count is returned as a boxed int.
                return totops;

            }
        }

        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        public override object Clone()
        {
            // A fresh instance with both counters at zero.
            return new StatCOFoldAfterSqzVs4Bet();
        }
    }
}
