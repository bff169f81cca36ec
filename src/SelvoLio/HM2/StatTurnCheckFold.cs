/*
 * Measures how often a player who checked the turn went on to check-fold. The qualifying test
 * matches StatTurnCheckCall, so both stats count the same hands as opportunities. Qualifying hands
 * raise the opportunity counter, and check-folds also raise the fold counter. Value divides the
 * two, and Clone starts over at zero.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatTurnCheckFold : StatBase
    {
        /// <summary>
        /// Qualifying turn checks; the divisor in Value.
        /// </summary>
        int turncheckopps;
        /// <summary>
        /// Check-folds among the qualifying checks.
        /// </summary>
        int turncheckfold;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands with an empty or one-character turn action string are ignored.
            if (!playerhand.CheckTurn || playerhand.TurnActionsString.Length <= 1)
            {
                return;
            }

            // Counted before the outcome, so checks that were not folded still count.
            Interlocked.Increment(ref turncheckopps);

            if (!playerhand.CheckFoldTurn)
            {
                return;
            }

            Interlocked.Increment(ref turncheckfold);
        }

        public override string Header
        {
            get
            {
                return "Check-Fold";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Turn Check-Fold";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Turn future bet: C/F";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.Turn;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "76";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Check Fold";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Opps:" + turncheckopps.ToString() + " Check-Called:" + turncheckfold.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // For instance 1 check-fold in 4 opportunities gives 0.25; decimal.MinValue when
                // nothing qualified.
                return turncheckopps > 0 ? (decimal)turncheckfold * 1.0M / (decimal)turncheckopps : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return turncheckopps;
            }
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
            return new StatTurnCheckFold();
        }
    }
}
