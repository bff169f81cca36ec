/*
 * Computes how often a cutoff player who called preflop and then faced a squeeze folded right
 * away. ProcessPlayerHand applies the filters and then reads the player's preflop action string to
 * decide whether the hand counts as a fold. Both counters use Interlocked increments, so one
 * instance can take hands from several threads. Value divides folds by opportunities.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatCOFoldToSqueezeAsCaller : StatBase
    {
        int totops;
        int totfolds;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Checked first, so hands without a squeeze against a caller return before the
            // position test.
            if (!playerhand.FacingSqueezeAsCaller) return;
            // A player who went all in preflop with the single action C is left out of both
            // counts, because no fold could follow that call.
            if (playerhand.AllInOnPreflop && playerhand.PreflopActionsString == "C") return;
            if (playerhand.Position != PositionType.Cutoff) return;

            // Every remaining cutoff hand adds an opportunity, whatever the player did after the
            // squeeze.
            Interlocked.Increment(ref totops);
            // Only a fold straight after the preflop call counts as folding against the squeeze;
            // later folds do not.
            if (playerhand.PreflopActionsString.StartsWith("CF"))
            {
                // Example: an action string of CF counts as a fold; CCF or CRF does not, even
                // though they end in a fold.
                Interlocked.Increment(ref totfolds);
            }

        }

        //Stat Meta Data
        public override string Header
        {
            get
            {
                return "C/O Fold to Sqz";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Squeeze Fold";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "C/O Fold to Squeeze";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsSqueezer;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "27";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "C/O Fold to Squeeze (as Caller)";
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
                // Example: 5 immediate folds out of 20 squeezes faced gives 0.25.
                if (totops > 0)
                    return ((decimal)totfolds * 1.0m) / (decimal)totops;
                // With no opportunities, decimal.MinValue is returned, so it stays apart from a
                // true zero rate.
                return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                // The opportunity count is returned as a boxed int.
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
            // The clone starts with zeroed counters.
            return new StatCOFoldToSqueezeAsCaller();
        }

    }
}
