/*
 * Measures how often the small blind squeezes when the first raiser was in middle position and a
 * squeeze was possible. ProcessPlayerHand counts each such hand in _d and each squeeze made in _n,
 * so _n can never exceed _d. Value, Denominator and MouseOverText read the two counters back.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatSBSqzVsMPRaiser : StatBase
    {
        /// <summary>
        /// Squeezes made. It is only incremented after _d has already been incremented for the same
        /// hand.
        /// </summary>
        int _n = 0;
        int _d = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {

            // All three conditions must hold, and only a true CouldSqueeze qualifies. A hand
            // failing any of them leaves both counters untouched.
            if (!((playerhand.Position == PositionType.SmallBlind) &&
                (playerhand.FirstRaiserPositionType == PositionType.MiddlePosition) &&
                (playerhand.CouldSqueeze == true)))
                return;

            // Interlocked keeps each increment atomic when hands are processed on several threads.
            Interlocked.Increment(ref _d);

            if (playerhand.DidSqueeze != true)
                return;

            Interlocked.Increment(ref _n);

        }

        public override string Header
        {
            get
            {
                return "SB SQZvsMPr";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Sqz";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "LeakBusterStatSBSqzVsMPRaiser";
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
                return "100070";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Percentage SB Squeeze vs MP Raiser";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "SB Opportunities: " + _d.ToString() + ", Actual: " + _n.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // With no opportunities the division is skipped and decimal.MinValue is returned
                // instead of 0. Otherwise 3 squeezes in 12 chances give 0.25, a fraction not
                // scaled by 100, and the 1.0M factor does not change it.
                if (_d > 0)
                    return (((decimal)_n) * 1.0M) / ((decimal)_d);
                else
                    return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return _d;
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
            // Returns a new instance with both counters at zero; the counts gathered so far are
            // not copied.
            return new StatSBSqzVsMPRaiser();
        }


    }
}
