/*
 * Computes the fraction of cutoff hands facing a preflop three-bet that the player folded.
 * ProcessPlayerHand counts opportunities and folds with Interlocked increments, so parallel
 * callers can share one instance. Value divides the two counts.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatCOFold3Bet : StatBase
    {
        int totops;
        int totfolds;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Unlike stats that also check playability or stack sizes, these are the only two
            // filters, so any cutoff hand facing a three-bet qualifies.
            if (playerhand.Position != PositionType.Cutoff) return;
            if (!playerhand.FacingPreflopThreeBet) return;

            // Counted as soon as the three-bet is faced, whether or not a response was recorded.
            Interlocked.Increment(ref totops);

            if (playerhand.FoldedToPreflopThreeBet)
            {
                Interlocked.Increment(ref totfolds);
            }

        }

        //Stat Meta Data
        public override string Header
        {
            get
            {
                return "C/O Fold 3Bet";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "3Bet";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "C/O Fold to 3Bet";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsThreeBet;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "C/O Fold 3Bet";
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
                // Example: 3 folds out of 12 three-bets faced gives 0.25.
                if (totops > 0)
                    return ((decimal)totfolds * 1.0m) / (decimal)totops;
                // With no qualifying hand, decimal.MinValue is returned instead of zero, so it
                // cannot be confused with a real 0% rate.
                return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                // Returns the opportunity count as a boxed int, not a decimal.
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
            // The clone starts from zero counts.
            return new StatCOFold3Bet();
        }
    }
}
