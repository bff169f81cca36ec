/*
 * Measures how often a player who checked the turn went on to check-call it. A hand counts as an
 * opportunity when the player checked and the turn action string has at least two characters;
 * check-calls among those raise a second counter. Value is the ratio of the two, and Denominator
 * reports the opportunity count. Clone gives a zeroed instance.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatTurnCheckCall : StatBase
    {
        /// <summary>
        /// Qualifying turn checks; the divisor in Value.
        /// </summary>
        int turncheckopps;
        /// <summary>
        /// Check-calls among the qualifying checks.
        /// </summary>
        int turncheckcall;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A turn action string of length zero or one is skipped, so only checks with a longer
            // turn action record count.
            if (!playerhand.CheckTurn || playerhand.TurnActionsString.Length <= 1)
            {
                return;
            }

            // Counted before the outcome, so checks that were not called still raise the divisor.
            Interlocked.Increment(ref turncheckopps);

            if (!playerhand.CheckCallTurn)
            {
                return;
            }

            Interlocked.Increment(ref turncheckcall);
        }

        public override string Header
        {
            get
            {
                return "Check-Call";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Turn Check-Call";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Turn future bet: C/C";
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
                return "70";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Check Call";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Opps:" + turncheckopps.ToString() + " Check-Called:" + turncheckcall.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // For instance 2 check-calls in 5 opportunities gives 0.4; decimal.MinValue
                // signals no opportunities yet.
                return turncheckopps > 0 ? (decimal)turncheckcall * 1.0M / (decimal)turncheckopps : decimal.MinValue;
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
            return new StatTurnCheckCall();
        }
    }
}
